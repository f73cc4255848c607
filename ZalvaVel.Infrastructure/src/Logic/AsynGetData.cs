/*
 * Runs commands on a worker task through the abstract GetCmdResult and merges bursts of commands.
 * In jump mode, while a run is in progress, each new Put only replaces the pending command, and
 * the worker runs that newest one next. Only the last command of a run and its result reach the
 * callback set by Register. Put and the worker share IsGeting and NewestCmd under CmdLock.
 */
using System;
using System.Threading.Tasks;

namespace ZalvaVel.Infrastructure.Logic
{
    public abstract class AsynGetData<TCmd, TOut> : IDisposable, IGetDataPut<TCmd>, IGetDataCallback<TCmd, TOut>
    {
        private object CmdLock = new object();

        private TCmd NewestCmd;

        private bool IsGeting;

        /// <summary>
        /// When false, every Put starts its own task, so runs can overlap and their callbacks may
        /// arrive out of order.
        /// </summary>
        private bool IsJumpModel = true;

        private bool IsDisposable;

        /// <summary>
        /// 获取命令的结果
        /// </summary>
        /// <param name="cmd"></param>
        public abstract TOut GetCmdResult(TCmd cmd);

        /// <summary>
        /// 结果回调
        /// </summary>
        private Action<TCmd, TOut> ResultCallback;

        /// <summary>
        /// 设置命令，当在一瞬间发送很多命令，设置该值，就会只执行最新发送的命令(防止频繁触发的问题)
        /// </summary>
        /// <param name="isJump"></param>
        public void SetRunModel(bool isJump = true)
        {
            this.IsJumpModel = isJump;
        }

        /// <summary>
        /// 添加需要执行的命令
        /// </summary>
        /// <param name="Cmd"></param>
        public virtual void Put(TCmd Cmd)
        {
            if (IsDisposable)
            {
                return;
            }
            lock (CmdLock)
            {
                // Example: Put(A) starts a task; Put(B) then Put(C) while A runs leave only C
                // pending, so B is never run.
                if (IsJumpModel && IsGeting)
                {
                    this.NewestCmd = Cmd;
                    return;
                }
                this.IsGeting = true;
            }
            Task.Factory.StartNew(() =>
            {
                TCmd runCmd;
                TCmd curCmd = Cmd;
                TOut OutCmd = default(TOut);
                try
                {
                    do
                    {
                        runCmd = curCmd;
                        OutCmd = GetCmdResult(curCmd);
                        lock (CmdLock)
                        {
                            // The pending command is taken and cleared under the lock. A Put
                            // arriving after IsGeting is reset then starts a new task rather than
                            // being dropped.
                            curCmd = this.NewestCmd;
                            this.NewestCmd = default(TCmd);
                            if (curCmd == null)
                            {
                                this.IsGeting = false;
                            }
                        }
                    } while (curCmd != null);

                    // An exception in GetCmdResult skips the callback, and the empty catch
                    // discards it.
                    if (ResultCallback != null)
                    {
                        ResultCallback(runCmd, OutCmd);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (curCmd != null)
                    {
                        lock (CmdLock)
                        {
                            IsGeting = false;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// 业务操作类释放的时候，不会受之前命令的影响
        /// </summary>
        public void Dispose()
        {
            // This only stops later Put calls; a task already running still finishes and calls
            // back.
            IsDisposable = true;
        }

        /// <summary>
        /// 设置回调消息
        /// </summary>
        /// <param name="callback"></param>
        public void Register(Action<TCmd, TOut> callback)
        {
            ResultCallback = callback;
        }
    }
}
