/*
 * Stores this instance in self on Awake and turns on grey linear fog that fades from 650 to 1300
 * units.
 */
using GalneDor;
using UnityEngine;

public class SceneInit : MonoBehaviour
{
	public static SceneInit self;
	void Awake()
	{
		self = this;
		
		RenderSettings.fog=true;
		RenderSettings.fogColor =new Color(0.5f,0.5f,0.5f);
		RenderSettings.fogMode=FogMode.Linear;
		RenderSettings.fogStartDistance=650;
		RenderSettings.fogEndDistance=1300;
	}
}
