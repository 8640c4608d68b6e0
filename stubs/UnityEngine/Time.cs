// Stand-in for Unity's engine API (no Unity code): Time — a fixed frame of 1/60 s of real time;
// deltaTime is that frame times timeScale; FixedUpdate steps of fixedDeltaTime follow the scaled clock.
namespace UnityEngine
{
	public static class Time
	{
		internal const double Frame = 1.0 / 60.0;
		internal static double timeD, unscaledD, fixedD;
		internal static float dt = (float)Frame;
		internal static bool inFixed;

		public static float time { get { return (float)(inFixed ? fixedD : timeD); } }
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : dt; } }
		public static float unscaledTime { get { return (float)unscaledD; } }
		public static float unscaledDeltaTime { get { return (float)Frame; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }

		internal static void Reset()
		{
			timeD = unscaledD = fixedD = 0;
			dt = (float)Frame;
			inFixed = false;
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
			frameCount = 0;
		}
	}
}
