// Stand-in for GDI, not GDI itself: device contexts and bitmaps are records under handles, a DIB section gets real
// pixel memory of the size and depth asked, and the blits check their device contexts but draw nothing.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe class Gdi
{
	internal sealed class Dc
	{
		internal IntPtr Selected;
	}

	internal sealed class Bitmap : IDisposable
	{
		internal IntPtr Bits;
		internal readonly uint[] Palette = new uint[256];

		public void Dispose() => Marshal.FreeHGlobal(Bits);
	}

	internal static readonly Dictionary<IntPtr, object> Objects = new Dictionary<IntPtr, object>();
	internal static int Blits;

	static IntPtr Add(object gdiObject)
	{
		IntPtr handle = Windows.NewHandle();
		Objects[handle] = gdiObject;
		return handle;
	}

	internal static HDC__* GetDC(HWND__* hwnd) => (HDC__*)Add(new Dc());

	internal static int ReleaseDC(HWND__* hwnd, HDC__* dc) => DeleteDC(dc);

	internal static HDC__* CreateCompatibleDC(HDC__* dc) => (HDC__*)Add(new Dc());

	internal static HBITMAP__* CreateDIBSection(HDC__* dc, tagBITMAPINFO* info, uint usage, void** bits, void* section, uint offset)
	{
		int width = *(int*)((byte*)info + 4);
		int height = Math.Abs(*(int*)((byte*)info + 8));
		int stride = (width * *(ushort*)((byte*)info + 14) + 31) / 32 * 4;
		Bitmap bitmap = new Bitmap { Bits = Marshal.AllocHGlobal(stride * height) };
		Marshal.Copy(new byte[stride * height], 0, bitmap.Bits, stride * height);
		*bits = (void*)bitmap.Bits;
		return (HBITMAP__*)Add(bitmap);
	}

	internal static uint SetDIBColorTable(HDC__* dc, uint start, uint count, tagRGBQUAD* colours)
	{
		if (!Objects.TryGetValue((IntPtr)dc, out object record) || !Objects.TryGetValue(((Dc)record).Selected, out object selected) || !(selected is Bitmap bitmap))
		{
			return 0u;
		}
		for (uint i = 0u; i < count; i++)
		{
			// Nothing checks start + count against the 256 entries, so a range past the end throws
			// here, where GDI sets only the entries that the table holds.
			bitmap.Palette[start + i] = ((uint*)colours)[i];
		}
		return count;
	}

	internal static void* SelectObject(HDC__* dc, void* gdiObject)
	{
		if (!Objects.TryGetValue((IntPtr)dc, out object record) || !(record is Dc context))
		{
			return null;
		}
		IntPtr previous = context.Selected;
		context.Selected = (IntPtr)gdiObject;
		return (void*)previous;
	}

	internal static int DeleteObject(void* gdiObject)
	{
		if (!Objects.TryGetValue((IntPtr)gdiObject, out object record) || !(record is Bitmap bitmap))
		{
			return 0;
		}
		bitmap.Dispose();
		return Objects.Remove((IntPtr)gdiObject) ? 1 : 0;
	}

	internal static int DeleteDC(HDC__* dc) => (Objects.TryGetValue((IntPtr)dc, out object record) && record is Dc && Objects.Remove((IntPtr)dc)) ? 1 : 0;

	internal static int StretchBlt(HDC__* dc, int x, int y, int width, int height, HDC__* source, int sourceX, int sourceY, int sourceWidth, int sourceHeight, uint operation)
	{
		if (!Objects.ContainsKey((IntPtr)dc) || !Objects.ContainsKey((IntPtr)source))
		{
			return 0;
		}
		Blits++;
		return 1;
	}
}
