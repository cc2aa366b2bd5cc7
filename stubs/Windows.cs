// Stand-in for the Windows host (user32, kernel32, winmm and COM objects), not Windows itself: a window is its
// class's procedure under a handle, messages wait in one queue, and the keyboard is standard input, one key name
// a line (LEFT, RIGHT, UP, DOWN, SPACE, ESCAPE, RETURN, a letter or a digit); its end closes the window.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

internal static unsafe class Windows
{
	static readonly Dictionary<string, IntPtr> Classes = new Dictionary<string, IntPtr>();
	static readonly Dictionary<IntPtr, IntPtr> Procedures = new Dictionary<IntPtr, IntPtr>();
	static readonly ConcurrentQueue<(IntPtr hwnd, uint message, uint wParam)> Messages = new ConcurrentQueue<(IntPtr, uint, uint)>();
	static readonly Stopwatch Clock = Stopwatch.StartNew();
	static int lastHandle = 0x10000;
	static IntPtr keyboardWindow;
	static Thread keyboard;

	internal static IntPtr NewHandle() => (IntPtr)Interlocked.Add(ref lastHandle, 4);

	internal static ushort RegisterClassExA(tagWNDCLASSEXA* windowClass)
	{
		Classes[new string(*(sbyte**)((byte*)windowClass + 40))] = *(IntPtr*)((byte*)windowClass + 8);
		return (ushort)Classes.Count;
	}

	internal static HWND__* CreateWindowExA(uint exStyle, sbyte* className, sbyte* title, uint style, int x, int y, int width, int height, HWND__* parent, HMENU__* menu, HINSTANCE__* instance, void* param)
	{
		if (!Classes.TryGetValue(new string(className), out IntPtr procedure))
		{
			return null;
		}
		keyboardWindow = NewHandle();
		Procedures[keyboardWindow] = procedure;
		return (HWND__*)keyboardWindow;
	}

	internal static int SetWindowPos(HWND__* hwnd, HWND__* after, int x, int y, int width, int height, uint flags) => Procedures.ContainsKey((IntPtr)hwnd) ? 1 : 0;

	internal static int ShowWindow(HWND__* hwnd, int command) => 0;

	internal static int DispatchMessageA(tagMSG* msg)
	{
		if (!Procedures.TryGetValue(*(IntPtr*)msg, out IntPtr procedure))
		{
			return 0;
		}
		return ((delegate*<HWND__*, uint, uint, int, int>)procedure)(*(HWND__**)msg, *(uint*)((byte*)msg + 4), *(uint*)((byte*)msg + 8), *(int*)((byte*)msg + 12));
	}

	internal static int DefWindowProcA(HWND__* hwnd, uint message, uint wParam, int lParam)
	{
		if (message == 16u && Procedures.TryGetValue((IntPtr)hwnd, out IntPtr procedure))
		{
			Procedures.Remove((IntPtr)hwnd);
			((delegate*<HWND__*, uint, uint, int, int>)procedure)(hwnd, 2u, 0u, 0);
		}
		return 0;
	}

	internal static void PostQuitMessage(int exitCode) => Messages.Enqueue((IntPtr.Zero, 18u, (uint)exitCode));

	internal static int PeekMessageA(tagMSG* msg, HWND__* hwnd, uint first, uint last, uint remove)
	{
		if (keyboard == null)
		{
			keyboard = new Thread(ReadKeys) { IsBackground = true };
			keyboard.Start();
		}
		if (!Messages.TryDequeue(out var next))
		{
			return 0;
		}
		*(IntPtr*)msg = next.hwnd;
		*(uint*)((byte*)msg + 4) = next.message;
		*(uint*)((byte*)msg + 8) = next.wParam;
		*(int*)((byte*)msg + 12) = 0;
		*(uint*)((byte*)msg + 16) = timeGetTime();
		return 1;
	}

	static void ReadKeys()
	{
		for (string line; (line = Console.ReadLine()) != null;)
		{
			string name = line.Trim().ToUpperInvariant();
			uint key = name == "LEFT" ? 37u : name == "UP" ? 38u : name == "RIGHT" ? 39u : name == "DOWN" ? 40u
				: name == "SPACE" ? 32u : name == "ESCAPE" ? 27u : name == "RETURN" ? 13u
				: (name.Length == 1 && (char.IsDigit(name[0]) || (name[0] >= 'A' && name[0] <= 'Z'))) ? name[0] : 0u;
			if (key == 0u)
			{
				Console.Error.WriteLine("unknown key: " + line);
				continue;
			}
			Messages.Enqueue((keyboardWindow, 256u, key));
			Messages.Enqueue((keyboardWindow, 257u, key));
		}
		Messages.Enqueue((keyboardWindow, 16u, 0u));
	}

	internal static uint timeGetTime() => (uint)Clock.ElapsedMilliseconds;

	internal static void Sleep(uint milliseconds) => Thread.Sleep((int)milliseconds);
}

// COM objects as the program calls them: a vtable of function pointers at +0, a reference count at +4; Release is
// slot 2 and frees the object, disposing of the state that its host keeps for it.
internal static unsafe class Com
{
	internal static readonly Dictionary<IntPtr, object> Live = new Dictionary<IntPtr, object>();

	internal static void** Vtable(int slots)
	{
		void** vtable = (void**)Marshal.AllocHGlobal(slots * sizeof(void*));
		vtable[2] = (delegate*<IUnknown*, uint>)(&Release);
		return vtable;
	}

	internal static void* Create(void** vtable, object state)
	{
		IntPtr self = Marshal.AllocHGlobal(8);
		*(void***)self = vtable;
		*(int*)((byte*)self + 4) = 1;
		Live[self] = state;
		return (void*)self;
	}

	static uint Release(IUnknown* self)
	{
		uint count = (uint)(--*(int*)((byte*)self + 4));
		if (count == 0u)
		{
			(Live[(IntPtr)self] as IDisposable)?.Dispose();
			Live.Remove((IntPtr)self);
			Marshal.FreeHGlobal((IntPtr)self);
		}
		return count;
	}
}
