using System.Collections.Generic;

namespace ELNERIO_Global
{
	/// <summary>
	/// Made on first use and never tied to a scene, so the title screen's choice outlives the load
	/// of "Game".
	/// </summary>
	public class GameManager
	{
		static GameManager _instance;

		public static GameManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new GameManager();
				}
				return _instance;
			}
		}

		public List<Levels> LevelList = new List<Levels>
		{
			new Levels { Name = "First Contact", Message = "HELLO" },
			new Levels { Name = "Distress Call", Message = "SOS" },
			new Levels { Name = "Harbour Master", Message = "SHIP IN PORT" },
			new Levels { Name = "Storm Warning", Message = "STORM COMING FROM THE WEST" },
			new Levels { Name = "Last Light", Message = "THE LIGHTHOUSE GOES DARK TONIGHT" }
		};

		public Levels SelectedLevel;
		public int SelectedSpeed;
		public int SelectedChaos;

		public Levels GetLevelByName(string LevelName)
		{
			return LevelList.Find(level => level.Name == LevelName);
		}
	}
}
