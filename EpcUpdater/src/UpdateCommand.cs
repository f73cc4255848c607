/*
 * Provides two ICommand implementations for WPF bindings that forward Execute and CanExecute to
 * delegates supplied at construction. The generic one casts the command parameter to T for both
 * delegates. The non-generic one calls a parameterless action or, failing that, an action taking
 * the raw parameter. Both hook CanExecuteChanged onto CommandManager.RequerySuggested, so WPF
 * re-queries CanExecute whenever it raises that event.
 */
using System;
using System.Windows.Input;

namespace EpcUpdater
{
    /// <summary>
    /// 命令
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class UpdateCommand<T> : ICommand
    {
        private Action<T> ExecuteMethod;
        /// <summary>
        /// This is optional; when it is null the command is always executable.
        /// </summary>
        private Func<T, bool> CanExecuteMethod { get; set; }
        public UpdateCommand(Action<T> executeMethod)
        {
            this.ExecuteMethod = executeMethod;
        }
        public UpdateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            this.ExecuteMethod = executeMethod;
            this.CanExecuteMethod = canExecuteMethod;
        }
        public bool CanExecute(object parameter)
        {
            if (CanExecuteMethod == null)
                return true;
            else
                return this.CanExecuteMethod((T)parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            // With a null action, Execute does nothing.
            if (ExecuteMethod != null)
                this.ExecuteMethod((T)parameter);
        }
    }

    /// <summary>
    /// Wpf通用的命令
    /// </summary>
    public class UpdateCommand : ICommand
    {

        private Action ExecuteMethod;
        private Action<object> ExecuteMethodOjbect;
        private Func<bool> CanExecuteMethod { get; set; }

        /// <summary>
        /// 命令
        /// </summary>
        /// <param name="executeMethod">执行命令关联的方法</param>
        public UpdateCommand(Action executeMethod)
        {
            this.ExecuteMethod = executeMethod;
            // This is only a starting value, because CanExecute overwrites IsCanExecute on every
            // call.
            IsCanExecute = true;
        }

        /// <summary>
        /// 命令
        /// </summary>
        /// <param name="executeMethod">执行命令关联的方法</param>
        /// <param name="canExecuteMethod">是否可以执行命令关联的方法</param>
        public UpdateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            this.ExecuteMethod = executeMethod;
            this.CanExecuteMethod = canExecuteMethod;
        }

        /// <summary>
        /// 命令
        /// </summary>
        /// <param name="executeMethod">执行命令关联的方法</param>
        public UpdateCommand(Action<object> executeMethod)
        {
            this.ExecuteMethodOjbect = executeMethod;
        }

        /// <summary>
        /// Holds the last CanExecute result; nothing else in the class reads it.
        /// </summary>
        private bool IsCanExecute;
        /// <summary>
        /// 是否可执行
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            // Without a predicate, as with the Action and Action<object> single-argument
            // constructors, the command is always executable.
            if (CanExecuteMethod != null)
            {
                IsCanExecute = this.CanExecuteMethod();
            }
            else
            {
                IsCanExecute = true;
            }
            return IsCanExecute;
        }

        /// <summary>
        /// 执行命令相关函数
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            // The parameterless action takes precedence; the parameter reaches only the
            // Action<object> overload, and each constructor sets just one of the two.
            if (ExecuteMethod != null)
                this.ExecuteMethod();
            else
            {
                if (ExecuteMethodOjbect != null)
                {
                    ExecuteMethodOjbect(parameter);
                }
            }
        }

        /// <summary>
        /// 提供允许 WPF 主框架的代码告诉命令其是否应该激发它的 CanExecute 方法又改变的条件。
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }
    }
}
