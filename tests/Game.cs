using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the program as a user does: its entry, a script of commands, a fresh --prefs file. Each run loads the
// engine stand-in, the game and the player anew, so that no static state of one run reaches the next.
public static class Game
{
	/// <summary>
	/// Collectible (base(true)), so Unload can drop each run's statics.
	/// </summary>
	class Fresh : AssemblyLoadContext
	{
		public Fresh() : base(true) { }
		protected override Assembly Load(AssemblyName name)
		{
			string path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
			// Only these four assemblies get a copy per context. Returning null lets everything
			// else, such as the runtime and xunit, come from the default context and be shared.
			return name.Name == "UnityEngine" || name.Name == "Assembly-CSharp" || name.Name == "player" || name.Name == "tests" ? LoadFromAssemblyPath(path) : null;
		}
	}

	// A saved game with the given "key=value" lines.
	public static string Prefs(params string[] lines)
	{
		string path = NewPrefs();
		File.WriteAllLines(path, lines);
		return path;
	}

	// Calls a static method of the game's own code, in a fresh load of it.
	public static object Call(string type, string method, params object[] args)
	{
		Fresh context = new Fresh();
		try { return context.LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "Assembly-CSharp.dll")).GetType(type).GetMethod(method).Invoke(null, args); }
		finally { context.Unload(); }
	}

	// Runs the calling test again in a fresh load of the engine, the game, the player and the tests; true when
	// this call was the outer one. A test of the game's rules reaches into the objects directly from there.
	public static bool Isolate(object test, [CallerMemberName] string method = null)
	{
		// Inside the fresh load, Game's assembly is not in the default context, so the inner call
		// returns false and the test body runs instead of recursing.
		if (AssemblyLoadContext.GetLoadContext(typeof(Game).Assembly) != AssemblyLoadContext.Default) return false;
		Fresh context = new Fresh();
		try
		{
			Type type = context.LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "tests.dll")).GetType(test.GetType().FullName);
			type.GetMethod(method).Invoke(Activator.CreateInstance(type), null);
		}
		catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		finally { context.Unload(); }
		return true;
	}

	// The show blocks of the output, in order.
	public static string[] Shows(string output)
	{
		// The leading "\n" lets a block at the very start match "\nlevel ". [1..] drops the text
		// before the first block. Each block then starts with the level number, and output with no
		// show gives an empty array.
		return ("\n" + output).Split("\nlevel ")[1..];
	}

	// The first line of a show block that starts with the prefix, and how many do.
	public static string Line(string show, string prefix) { return Array.Find(show.Split('\n'), l => l.StartsWith(prefix)); }
	public static int Count(string show, string prefix) { return Array.FindAll(show.Split('\n'), l => l.StartsWith(prefix)).Length; }
	public static string Clickable(string show) { return Line(show, "clickable:"); }

	/// <summary>
	/// A new unique path each call; the file itself is not created here.
	/// </summary>
	public static string NewPrefs() { return Path.Combine(Path.GetTempPath(), "tank-" + Guid.NewGuid().ToString("N") + ".prefs"); }

	// Runs the script; `paid` makes the billing stand-in answer paid, as only a test may.
	public static string Play(string script, string prefs = null, bool android = false, bool paid = false)
	{
		Fresh context = new Fresh();
		try
		{
			Assembly engine = context.LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "UnityEngine.dll"));
			// Set on this run's own engine load, so it is gone after Unload.
			if (paid) engine.GetType("UnityEngine.AndroidJavaClass").GetField("chargeAnswer").SetValue(null, "1");
			Assembly player = context.LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "player.dll"));
			StringWriter output = new StringWriter();
			string[] args = android ? new[] { "--prefs", prefs ?? NewPrefs(), "--android" } : new[] { "--prefs", prefs ?? NewPrefs() };
			player.GetType("Program").GetMethod("Run").Invoke(null, new object[] { args, new StringReader(script), output });
			return output.ToString();
		}
		finally { context.Unload(); }
	}
}
