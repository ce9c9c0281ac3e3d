/*
 * Wraps one continue_main object, which reads null when unset.
 */
namespace Comm.Core.Api.GenericObjects.User.UContinue
{
    public class UContinueObject
    {
		public UContinueObject(){}
		public Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject continue_main { get; set; }
    }
}
