/*
 * Draws a mm:ss timer for the current round by reading GameSessionHandler's gameInProgress field
 * through reflection. Update looks for the handler every quarter second, restarts the count at
 * each round start and stops it at round end, while OnGUI keeps showing the last label until the
 * handler is gone.
 */
using System;
using System.Reflection;
using BepInEx;
using UnityEngine;

namespace BoplRoundTimer
{
    [BepInPlugin("com.telbevia.boplroundtimer", "Bopl Round Timer", "1.0.0")]
    public sealed class Plugin : BaseUnityPlugin
    {
        private UnityEngine.Object session;
        private float nextLookup;
        private FieldInfo roundInProgress;
        private float elapsed;
        private bool running;
        private bool visible;
        private string label;
        /// <summary>
        /// -1 matches no real second count, so the first round tick always builds a label.
        /// </summary>
        private int displayedSeconds = -1;

        private void Awake()
        {
            roundInProgress = typeof(GameSessionHandler).GetField(
                "gameInProgress",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        private void Update()
        {
            if (roundInProgress == null)
            {
                return;
            }

            if (Time.unscaledTime >= nextLookup)
            {
                // Limits the FindObjectOfType scan to four times per real-time second.
                nextLookup = Time.unscaledTime + 0.25f;
                session = UnityEngine.Object.FindObjectOfType(typeof(GameSessionHandler));
            }

            if (!session)
            {
                running = false;
                visible = false;
                return;
            }

            bool active = (bool)roundInProgress.GetValue(session);
            if (!active)
            {
                running = false;
                return;
            }

            if (!running)
            {
                elapsed = 0f;
                running = true;
                visible = true;
            }
            else if (Time.timeScale > 0f)
            {
                // Unscaled delta counts real time during slow motion, and a timeScale of zero
                // freezes the count.
                elapsed += Time.unscaledDeltaTime;
            }

            int seconds = (int)elapsed;
            // The label is rebuilt only when the whole second changes; for example, 125.7 s gives
            // 02:05.
            if (displayedSeconds != seconds)
            {
                displayedSeconds = seconds;
                label = string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
            }
        }

        private void OnGUI()
        {
            if (!visible)
            {
                return;
            }

            GUI.Box(new Rect(Screen.width - 124f, 14f, 108f, 30f), label);
        }
    }
}
