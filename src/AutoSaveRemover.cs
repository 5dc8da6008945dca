using System;
using System.Xml.Serialization;
using UnityEngine;
using spaar.ModLoader;


namespace AutoSaveRemover
{
    public class YourMod : Mod
    {
        public override string Name { get; } = "autosaveremover";
        public override string DisplayName { get; } = "Auto Save Remover";
        public override string Author { get; } = "ExampleAuthor";
        public override Version Version { get; } = new Version(1, 0, 3);
        public override string VersionExtra { get; } = "";
        public override string BesiegeVersion { get; } = "v0.23";
        public override bool CanBeUnloaded { get; } = false;
        public override bool Preload { get; } = false;

        /// <summary>
        /// Set in OnLoad and read again in OnUnload, so OnUnload depends on OnLoad having run
        /// first.
        /// </summary>
        public GameObject AutoSaver;

        public override void OnLoad()
        {
            // GameObject.Find only returns an active object with this exact name, and it returns
            // null if none exists, so the next line would then throw.
            AutoSaver = GameObject.Find("AUTO SAVER").gameObject;
            AutoSaver.AddComponent<AutoSaveRemover>();
            // This keeps the object through scene loads, so the attached component keeps running.
            UnityEngine.Object.DontDestroyOnLoad(AutoSaver);
        }

        public override void OnUnload()
        {
            // Only the added component is removed, and the game object itself stays.
            UnityEngine.Object.Destroy(AutoSaver.GetComponent<AutoSaveRemover>());
        }
    }

    public class AutoSaveRemover : MonoBehaviour
    {
        public float Interval = 5f;
        public float NextTimeCheck = 0f;

        public void Start()
        {
            // Real time ignores Time.timeScale, so the countdown still runs while the game is
            // paused.
            NextTimeCheck = Time.realtimeSinceStartup + Interval;
        }

        public void Update()
        {
            if (Time.realtimeSinceStartup >= NextTimeCheck)
            {
                // Destroy is deferred until after the frame's Update, so the children can be
                // walked and destroyed in the same loop.
                foreach (Transform child in transform)
                {
                    Destroy(child.gameObject);
                }
                // The timer restarts from the current time, so a long frame does not cause
                // catch-up runs. For example, a check at 12.3 s sets the next check to 17.3 s.
                NextTimeCheck = Time.realtimeSinceStartup + Interval;
            }
        }
    }
}
