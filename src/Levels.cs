namespace ELNERIO_Global
{
	/// <summary>
	/// One transmission: the name listed on the title screen and the message it carries.
	/// </summary>
	public class Levels
	{
		public string Name;
		public string Message;
	}
}
