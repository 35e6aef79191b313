using UnityEngine;
using System.Collections.Generic;

namespace CustomCode
{
	/// <summary>
	/// Custom resources manager.
	/// </summary>
	public class CustomResourcesManager: MonoBehaviour
	{
		private const string CUSTOM_ITEM_PATH = "CustomCode";
		
		/// <summary>
		/// The instance.
		/// </summary>
		public static CustomResourcesManager Instance;
		
		/// <summary>
		/// The classes.
		/// </summary>
		private List<string> classes;
		/// <summary>
		/// The time.
		/// </summary>
		private float time = 0;
		/// <summary>
		/// The current level.
		/// </summary>
		private string currentLevel = string.Empty;
		/// <summary>
		/// The current timescale.
		/// </summary>
		private float currentTimescale = 1;
		/// <summary>
		/// The current orientation.
		/// </summary>
		private ScreenOrientation CurrentOrientation = 0;
		
		#region Events
		/// <summary>
		/// Occurs when new scene event.
		/// </summary>
		public event EmptyEventHandler NewSceneEvent;		
		/// <summary>
		/// Occurs when pause event.
		/// </summary>
		public event EmptyEventHandler PauseEvent;		
		/// <summary>
		/// Occurs when resume event.
		/// </summary>
		public event EmptyEventHandler ResumeEvent;		
		/// <summary>
		/// Occurs when application inactive event.
		/// </summary>
		public event EmptyEventHandler ApplicationInactiveEvent;		
		/// <summary>
		/// Occurs when orientation change event.
		/// </summary>
		public event EmptyEventHandler OrientationChangeEvent;
		#endregion
		
		
		/// <summary>
		/// Raises the application inactive event.
		/// </summary>
		public void OnApplicationInactive()
		{
			if(ApplicationInactiveEvent != null)
				ApplicationInactiveEvent();
		}
		
		/// <summary>
		/// Awake this instance.
		/// </summary>
		private void Awake()
		{
			Init();
		}
		
		/// <summary>
		/// Init this instance.
		/// </summary>
		private void Init()
		{
			// The first instance persists across scenes; any later copy destroys its whole
			// GameObject.
			if(Instance == null)
			{
				Instance = this;
				DontDestroyOnLoad(this);
				LoadClassesByResources();
				MakeItems();
			}
			else
			{
				Destroy(this.gameObject);
			}
		}
		
		/// <summary>
		/// Loads the classes.
		/// </summary>
		private void LoadClassesByResources()
		{
			classes = new List<string>();
			
			// Only each TextAsset's name is used, as a component type name; the text itself is
			// never read.
			Object[] objects = Resources.LoadAll(CUSTOM_ITEM_PATH, typeof(TextAsset));
			foreach(Object obj in objects)
			{
				TextAsset textAsset = (TextAsset)obj;
				classes.Add(textAsset.name);
				
				Debug.Log("Load class: " + textAsset.name);
			}
		}
		
		/// <summary>
		/// Makes the items.
		/// </summary>
		private void MakeItems()//create items
		{
			foreach(string name in classes)
			try 
			{
				// An exception is logged and the loop goes on, so one bad name does not stop the
				// rest.
				this.gameObject.AddComponent(name);
			}
			catch(System.Exception e) {
				Debug.LogException(e);
			}
			
		}
		
		/// <summary>
		/// Update this instance.
		/// </summary>
		private void Update()
		{
			// timeSinceLevelLoad restarts on scene load while time keeps counting, so time being
			// ahead marks a new scene. Reloading a scene with the same name raises nothing.
			if(time > Time.timeSinceLevelLoad)
			{
				SetNewLevel();
			}
			else
				time += Time.deltaTime;
			
			if(Time.timeScale != currentTimescale)
				ProcessTimescale();
			
			CheckOrientation();
		}
		
		/// <summary>
		/// Checks the orientation.
		/// </summary>
		private void CheckOrientation()
		{
			// CurrentOrientation starts as Unknown, so the first Update always raises
			// OrientationChangeEvent.
			if(CurrentOrientation == ScreenOrientation.Unknown || CurrentOrientation != Screen.orientation)
			{
				CurrentOrientation = Screen.orientation;
				if(OrientationChangeEvent != null)
					OrientationChangeEvent();
			}
		}
		
		/// <summary>
		/// Sets the new level.
		/// </summary>
		private void SetNewLevel()//We get this event after application.LoadLevel
		{
			string  level = Application.loadedLevelName;
			
			if(level != currentLevel)
			{
				time = 0;
				currentLevel = level;
				if(NewSceneEvent != null)
					NewSceneEvent();
			}
		}

		/// <summary>
		/// Processes the timescale.
		/// </summary>
		private void ProcessTimescale()
		{
			// PauseEvent fires only when the scale becomes 0 and ResumeEvent only when leaving 0;
			// other changes are just recorded.
			if(Time.timeScale == 0f)
			{
				if(PauseEvent != null)
					PauseEvent();

				currentTimescale = Time.timeScale;
			}
			else if(currentTimescale == 0)
			{
				currentTimescale = Time.timeScale;

				if(ResumeEvent != null)
					ResumeEvent();
			}
			else
			{
				currentTimescale = Time.timeScale;
			}
		}
	}
}
