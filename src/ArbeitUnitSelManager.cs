/*
 * Sends the chosen card numbers to the server as the workspot deck and calls success_ only on an
 * OK status.
 */
using UnityEngine;

public class ArbeitUnitSelManager : MonoSingleton<ArbeitUnitSelManager> {

    /// <summary>
    ///  キャラ配置
    /// </summary>
    /// <param name="selectedCardList"></param>
    /// <param name="success_"></param>
    /// <param name="error_"></param>
    public void ConnectArbeitStart( long[] selectedCardList, System.Action success_, System.Action<int> error_ ) {
        SysRequestWork.Deck( selectedCardList, ( statusCode_ ) => {
            // Any other status opens the network error dialog and returns without calling either
            // callback.
            if ( statusCode_ != Comm.Api.enStatusCode.OK ) {
                DialogNetworkError.OpenTop( statusCode_ );
                return;
            }

            success_();
        } );
    }
}
