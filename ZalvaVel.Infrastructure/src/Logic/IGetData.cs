/*
 * Two generic contracts: one accepts commands, the other registers callbacks receiving command and
 * output.
 */
using System;

namespace ZalvaVel.Infrastructure.Logic
{
    public interface IGetDataPut<TCmd>
    {
        void Put(TCmd Cmd);
    }

    public interface IGetDataCallback<TCmd, TOut>
    {
        void Register(Action<TCmd, TOut> callback);
    }
}
