/*
 * Lets callers register an action that receives a command and its result.
 */
using System;

namespace ZalvaVel.Epc.Infrastructure.Base {
    public interface IGetDataCallback<TCmd, TOut> {
        void Register(Action<TCmd, TOut> callback);
    }
}
