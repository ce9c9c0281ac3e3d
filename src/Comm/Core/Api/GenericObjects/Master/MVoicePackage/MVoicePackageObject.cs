/*
 * Holds one voice package with team and voice types; season_type and option_id are nullable and
 * read null when unset.
 */
namespace Comm.Core.Api.GenericObjects.Master.MVoicePackage
{
    public class MVoicePackageObject
    {
		public MVoicePackageObject(){}
		public int voice_package_id { get; set; }
		public int team_type { get; set; }
		public int voice_type { get; set; }
		public int? season_type { get; set; }
		public int? option_id { get; set; }
    }
}
