/*
 * Holds one lesson episode keyed by program_id, lesson_id and lesson_episode_id, with a name id, a
 * chara_id and an op_date string.
 */
namespace Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode
{
    public class MStoryProgramLessonEpisodeObject
    {
		public MStoryProgramLessonEpisodeObject(){}
		public int program_id { get; set; }
		public int lesson_id { get; set; }
		public int lesson_episode_id { get; set; }
		public int lesson_episode_name_id { get; set; }
		public int chara_id { get; set; }
		public string op_date { get; set; }
    }
}
