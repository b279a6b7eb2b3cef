/*
 * Simulates a Unity scene in the console. It starts play mode, builds one root holding a switcher
 * and four use cases, and activates that root. Each input line then becomes one frame of one
 * second, and the state of whichever use case is active is printed. All timing and key state lives
 * in the static FrameLoop, so calls must come in this order: start play mode, build the scene,
 * then press a key before each frame.
 */
using System;
using Dorlavio.Common.DataBinding.Bindings;
using Dorlavio.Common.DataBinding.Enums;
using Dorlavio.Common.DataBinding.ScriptableValues;
using Dorlavio.Common.Translations;
using Dorlavio.Common.Translations.Behaviours;
using SimplePooling;
using TMPro;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Does Unity's part: builds what a scene would hold, then runs a frame for each line typed,
    /// "right" or "left" pressing that arrow key, until "quit" or the end of input.
    /// </summary>
    public static class Program
    {
        private const float FrameLength = 1f;

        public static void Main()
        {
            // StartPlayMode first calls StopPlayMode, which destroys every root GameObject, so
            // anything built before this call would be lost.
            FrameLoop.StartPlayMode();
            var switcher = BuildScene();

            for (var line = Console.ReadLine(); line != null && line != "quit"; line = Console.ReadLine())
            {
                // A pressed key counts as down only during the next RunFrame. Any other line, an
                // empty one included, still runs a frame.
                if (line == "right") FrameLoop.PressKey(KeyCode.RightArrow);
                if (line == "left") FrameLoop.PressKey(KeyCode.LeftArrow);
                // Sets Time.deltaTime to 1 and adds 1 to Time.fixedTime on each line.
                FrameLoop.RunFrame(FrameLength);
                Console.WriteLine(Describe(switcher));
            }
        }

        /// <summary>
        /// Built inactive and then activated, so that every field is set before Awake, as a scene
        /// loads.
        /// </summary>
        private static Transform BuildScene()
        {
            var root = new GameObject("Usecases");
            root.SetActive(false);
            root.AddComponent<UsecaseSwitcher>();

            var score = ScriptableObject.CreateInstance<IntScriptable>();
            score.Value = 1250;
            var scoreText = UseCase(root, "Score").AddComponent<SetTextByIntValue>();
            scoreText.UsePrefix = true;
            scoreText.Prefix = "Score: ";
            scoreText.Value.ValueProvider = ValueProvider.SCRIPTABLE;
            scoreText.Value.ScriptableValue = score;

            var timeLeft = ScriptableObject.CreateInstance<IntScriptable>();
            timeLeft.Value = 3725;
            var countdown = UseCase(root, "Countdown").AddComponent<SetCountdownTextByIntValue>();
            countdown.Format = SetCountdownTextByIntValue.FormatType.HoursMinutesSeconds;
            countdown.Value.ValueProvider = ValueProvider.SCRIPTABLE;
            countdown.Value.ScriptableValue = timeLeft;

            var greeting = new Translation();
            greeting.Translations[new TranslationKey(SystemLanguage.English)] = "Hello world";
            greeting.Translations[new TranslationKey(SystemLanguage.German)] = "Hallo Welt";
            var translations = ScriptableObject.CreateInstance<TranslationsScriptable>();
            translations.Translations["greeting"] = greeting;
            // This field is static, so it holds for every TranslationsScriptable, and it is set
            // before the root is activated.
            TranslationsScriptable.CurrentLanguage = SystemLanguage.German;
            var label = UseCase(root, "Greeting").AddComponent<TranslateTextMeshProUGUI>();
            label.Key = "greeting";
            label.TranslationsScriptable = translations;

            // The bubble stays a root-level object outside the switcher, so Describe never reports
            // it.
            var bubble = new GameObject("Bubble").AddComponent<PooledPrefab>();
            bubble.MaxLifetime = 3;
            var spawner = UseCase(root, "Pool").AddComponent<PooledPrefabSpawner>();
            spawner.PooledPrefab = bubble;
            spawner.BatchSize = 2;
            spawner.MaxPosition = new Vector3(10, 10, 0);

            // Sends Awake and OnEnable down through each child's components. Start and Update wait
            // for the first RunFrame.
            root.SetActive(true);
            return root.transform;
        }

        private static GameObject UseCase(GameObject root, string name)
        {
            var useCase = new GameObject(name);
            // Parenting comes before AddComponent, so the new child is already inactive in the
            // hierarchy and its components wake only when the root is activated.
            useCase.transform.SetParent(root.transform, false);
            return useCase;
        }

        /// <summary>
        /// The shown use case and its text, or how many pooled instances are live.
        /// </summary>
        private static string Describe(Transform switcher)
        {
            // Children come in the order they were built (Score, Countdown, Greeting, Pool), and
            // the first with activeSelf set is reported.
            for (var i = 0; i < switcher.childCount; i++)
            {
                var useCase = switcher.GetChild(i).gameObject;
                if (!useCase.activeSelf) continue;
                var text = useCase.GetComponent<TextMeshProUGUI>();
                // A use case without a TextMeshProUGUI, such as Pool, prints a count instead, for
                // example "Pool: 2 live".
                return $"{useCase.name}: {(text != null ? text.text : $"{LivePooledInstances()} live")}";
            }

            return "nothing shown";
        }

        private static int LivePooledInstances()
        {
            var pool = PoolManager.Instance;
            // Gives 0 when there is no PoolManager or it has no children; otherwise it reads the
            // used instances of its first child's pool.
            return pool == null || pool.transform.childCount == 0 ? 0 : pool.transform.GetChild(0).GetComponent<PooledPrefab>().Pool.UsedInstances.Count;
        }
    }
}
