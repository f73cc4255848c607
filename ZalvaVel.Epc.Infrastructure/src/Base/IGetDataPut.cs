/*
 * Accepts commands for fetching; AsynGetData implements this with background tasks.
 */
namespace ZalvaVel.Epc.Infrastructure.Base {
    public interface IGetDataPut<TCmd> {
        void Put(TCmd Cmd);
    }
}
