using System;
using BrinoVex;
using GalneDor;
using UnityEngine;
using UnityEngine.EventSystems;
using Zero;

/// <summary>
/// The start: builds what Unity's first scene held (the UI root with its camera, canvas and layers,
/// the event system with its audio listener, ApplicationQuit and the launcher), fills the combat scene
/// when it loads, and runs the player loop on the commands typed on standard input.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Boot();
        PlayerLoop.Run(Console.In, Console.Out);
    }

    public static void Boot()
    {
        // The reply handlers log JsonMapper.ToJson(msg.ToString()): a lone string, which LitJson's shared
        // writer refuses unless it is told not to validate.
        ((LitJson.JsonWriter)typeof(LitJson.JsonMapper).GetField("static_writer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Validate = false;
        AView.CreatElementWithGameObject<ILContent>(UnityEngine.Object.Instantiate(ResMgr.Ins.Load<GameObject>("root_assets.ab", "ILContent.prefab")));
        new GameObject("EventSystem", typeof(EventSystem), typeof(AudioListener), typeof(PreloadUI));
        new GameObject("ApplicationQuit", typeof(ApplicationQuit));
        new GameObject("ProjectMain", typeof(ProjectMain));
        // Unity's combat scene held SceneInit (the fight is built under it; its Canvas lets `screen` list the
        // fight) and the light CombatManage finds by name.
        UnityEngine.SceneManagement.SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name != "combat") return;
            UnityEngine.SceneManagement.SceneManager.MoveGameObjectToScene(new GameObject("SceneInit", typeof(SceneInit), typeof(Canvas)), scene);
            UnityEngine.SceneManagement.SceneManager.MoveGameObjectToScene(new GameObject("MainLight", typeof(Light)), scene);
        };
    }
}
