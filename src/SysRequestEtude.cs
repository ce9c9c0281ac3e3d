/*
 * Starts or retires an etude match through the EtudeStart and EtudeRetire APIs. Both methods copy
 * their arguments into a request and pass responseDel straight to SysRequest.Request, so no status
 * is handled locally.
 */
using Comm.Api;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;

public static class SysRequestEtude
{
    /// <summary>
    /// エチュード勝負開始
    /// </summary>
    /// <param name="programId"></param>
    /// <param name="etudeId"></param>
    /// <param name="satisfyPoint"></param>
    /// <param name="responseDel"></param>
    public static void Start(
        int programId,
        int etudeId,
        int useSp,
        long satisfyPoint,
        int usedDeckNo,
        UDeckPerformanceObject[] uDeckPerformance,
        uint supportFriendId,
        int supportFriendCardId,
        System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Etude.Start.Request.Main();
        request.program_id = programId;
        request.etude_id = etudeId;
        request.use_sp = useSp;
        // satisfyPoint is sent under the name get_gauge_point, so the parameter and field names
        // differ.
        request.get_gauge_point = satisfyPoint;
        request.used_deck_no = usedDeckNo;
        // The deck performance array is assigned by reference, not copied.
        request.u_deck_performance = uDeckPerformance;
        request.support_friend_id = supportFriendId;
        // supportFriendCardId is sent as card_id, next to support_friend_id.
        request.card_id = supportFriendCardId;

        SysRequest.Request(
                enApiType.EtudeStart,
                responseDel,
                request
            );
    }

    /// <summary>
    /// エチュード勝負リタイア
    /// </summary>
    /// <param name="programId"></param>
    /// <param name="etudeId"></param>
    /// <param name="responseDel"></param>
    public static void Retire(int programId, int etudeId, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Etude.Retire.Request.Main();
        request.program_id = programId;
        // Retire sends only the program and etude IDs, the same pair that Start takes as its first
        // two arguments.
        request.etude_id = etudeId;

        SysRequest.Request(
                enApiType.EtudeRetire,
                responseDel,
                request
            );
    }
}
