/*
 * Fetches data for a command on a background task and hands the command and its result to one
 * registered callback. In jump mode, a Put that arrives while a fetch is running only stores its
 * command in NewestCmd. The running task keeps fetching whatever command is newest until none is
 * waiting, then reports just the last one. When jump mode is off, each Put starts its own task,
 * and each task calls back with its own result. A fetch that throws produces no callback. Dispose
 * stops later Puts only.
 */
using System;
using System.Threading.Tasks;

namespace ZalvaVel.Epc.Infrastructure.Base {
    /// <summary>
    ///     根据Task 机制实现的一个请求多个结果得异步获取数据
    /// </summary>
    /// <typeparam name="TCmd"></typeparam>
    /// <typeparam name="TOut"></typeparam>
    public abstract class AsynGetData<TCmd, TOut> : IDisposable, IGetDataPut<TCmd>, IGetDataCallback<TCmd, TOut> {
        #region Field
        /// <summary>
        /// Holds the command that is waiting while a fetch runs. Each newer Put overwrites it, so
        /// only the last waiting command is fetched.
        /// </summary>
        private TCmd NewestCmd;
        /// <summary>
        /// Set true when Put starts a task. Cleared under the lock once no command is waiting, or
        /// in the finally block.
        /// </summary>
        private bool IsGeting;
        private bool IsDisposable;
        private readonly object CmdLock = new object();// 线程互斥锁
        private bool IsJumpModel = true; 
        private Action<TCmd, TOut> ResultCallback;
        #endregion

        /// <summary>
        /// 获取数据的具体操作
        /// 需要由子类实现
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public abstract TOut GetCmdResult(TCmd cmd);

        /// <summary>
        /// 设置跳跃模式
        /// 为true时，
        ///     做请求的时候如果已经有请求在进行了，则本次请求会设为未发送请求，待上次结束后在发送本次请求，会越过中间的请求
        ///     为false时，产生几个请求最后都会运行回调。
        /// </summary>
        /// <param name="isJump"></param>
        public void SetRunModel(bool isJump = true) {
            this.IsJumpModel = isJump;
        }

        /// <summary>
        /// 传入请求
        /// 注意，只有成功返回结果才会触发回调，异常时会被屏蔽
        /// </summary>
        /// <param name="Cmd"></param>
        public virtual void Put(TCmd Cmd) {

            if (IsDisposable) return;

            // The first check runs without the lock and the second runs inside it, because the
            // task may clear IsGeting in between. A command that misses the second check falls
            // through and starts a new task.
            if (IsJumpModel && IsGeting) {
                lock (this.CmdLock) {
                    if (IsGeting) {
                        NewestCmd = Cmd;
                        return;
                    }
                }
            }
            {
                // Set before the task starts so that Puts arriving right after it are queued
                // rather than starting more tasks.
                IsGeting = true;
                Task.Factory.StartNew(() => {
                    try {
                        var lastestCmd = Cmd;
                        var tempCmd = Cmd;
                        TOut result = default(TOut);
                        // Example: Put A starts a fetch, then B and C arrive during it and C
                        // overwrites B. After A finishes, C is fetched and A's result is dropped,
                        // so the callback gets C and C's result.
                        do {
                            lastestCmd = tempCmd;
                            result = this.GetCmdResult(tempCmd);
                            // The swap and the clearing of IsGeting share the lock with Put. A
                            // concurrent command is therefore either picked up by this loop or
                            // sees IsGeting false and starts its own task.
                            lock (CmdLock) {
                                tempCmd = NewestCmd;
                                NewestCmd = default(TCmd);
                                if (tempCmd == null) IsGeting = false;
                            }
                        } while (tempCmd != null);
                        // The callback runs on the task's thread, not on the thread that called
                        // Put.
                        if (this.ResultCallback != null) {
                            this.ResultCallback(lastestCmd, result);
                        }
                    } catch (Exception) {
                    } finally {
                        // Clears the flag even when GetCmdResult throws, so later Puts are not
                        // left queued behind a dead task.
                        IsGeting = false;
                    }
                });
            }
        }

        /// <summary>
        /// 添加不再使用此对象的功能，为了释放资源
        /// </summary>
        public void Dispose() {
            // Only blocks new Puts; a task already running still finishes and calls back.
            this.IsDisposable = true;
        }

        /// <summary>
        /// 注册结果完成后回调
        /// </summary>
        /// <param name="callback"></param>
        public void Register(Action<TCmd, TOut> callback) {
            // Replaces any earlier callback, since only one is held.
            this.ResultCallback = callback;
        }
    }
}
