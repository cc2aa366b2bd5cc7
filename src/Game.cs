/*
 * Holds the game's shared map and helpers: an 8-bit palette DIB for the fire, saturating particle
 * plotting, sprite texture setup, the held piece's size per shape, and Release wrappers for sound
 * objects.
 */
using System.Runtime.InteropServices;

// The game's own members that the module calls: the field, the fire's off-screen, sprites, the thrower and sound.
internal partial class Module
{
	/// <summary>
	/// Created in MyFrameInitHook, reset each round and deleted in MyFrameDestroy.
	/// </summary>
	public static unsafe C_map* Map;

	public static int ThrowTicks;

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool FireCreateBuffer(CCreateFire* self, int width, int height)
	{
		HDC__* dc = CreateCompatibleDC(null);
		// Builds a top-down (negative height) 8-bit DIB. The colour table is set after the bitmap
		// is selected into the DC, since SetDIBColorTable acts on the selected DIB.
		tagBITMAPINFO info = default(tagBITMAPINFO);
		*(int*)(&info) = 40;
		*(int*)((byte*)(&info) + 4) = width;
		*(int*)((byte*)(&info) + 8) = -height;
		*(short*)((byte*)(&info) + 12) = 1;
		*(short*)((byte*)(&info) + 14) = 8;
		void* pixels = null;
		HBITMAP__* bitmap = CreateDIBSection(dc, &info, 0u, &pixels, null, 0u);
		if (bitmap == null)
		{
			DeleteDC(dc);
			return false;
		}
		tagRGBQUAD* palette = stackalloc tagRGBQUAD[256];
		// The palette runs black to red to yellow to white: index 84 is red 252, 169 adds green
		// 252, and 255 is white.
		for (int i = 0; i < 256; i++)
		{
			byte* colour = (byte*)(palette + i);
			colour[0] = (byte)((i < 170) ? 0 : ((i - 170) * 3));
			colour[1] = (byte)((i < 85) ? 0 : ((i < 170) ? ((i - 85) * 3) : 255));
			colour[2] = (byte)((i < 85) ? (i * 3) : 255);
			colour[3] = 0;
		}
		*(HDC__**)self = dc;
		*(HBITMAP__**)((byte*)self + 4) = bitmap;
		*(void**)((byte*)self + 8) = pixels;
		*(void**)((byte*)self + 12) = SelectObject(dc, bitmap);
		*(int*)((byte*)self + 16) = width;
		*(int*)((byte*)self + 20) = height;
		SetDIBColorTable(dc, 0u, 256u, palette);
		return true;
	}

	public static unsafe void FireDrawParticle(CCreateFire* self, int x, int y, int life)
	{
		int width = *(int*)((byte*)self + 16);
		if (x >= 0 && x < width && y >= 0 && y < *(int*)((byte*)self + 20))
		{
			// DIB rows are padded to 4 bytes, so width 638 gives a stride of 640. Life adds
			// brightness, capped at 255: a pixel of 200 plus life 100 gives 255.
			byte* pixel = *(byte**)((byte*)self + 8) + y * ((width + 3) & ~3) + x;
			int glow = *pixel + ((life < 255) ? life : 255);
			*pixel = (byte)((glow < 255) ? glow : 255);
		}
	}

	public static unsafe void ObjSetTexture(OBJ* self, float right, float bottom, int texture)
	{
		*(float*)((byte*)self + 28) = right;
		*(float*)((byte*)self + 32) = bottom;
		*(int*)((byte*)self + 36) = texture;
	}

	public static unsafe void ThrowSetHeldSprite(Throw* self)
	{
		// Shape 3 is 96 wide, shapes 1 and 2 are 64 wide, and others 32; shape 6 is 96 tall. The
		// texture is 13 + shape, so shape 6 uses 19, block6.
		int shape = *(int*)((byte*)self + 56);
		OBJ* held = (OBJ*)((byte*)self + 128);
		*(float*)((byte*)held + 8) = (shape == 3) ? 96f : ((shape < 3) ? 64f : 32f);
		*(float*)((byte*)held + 12) = (shape == 6) ? 96f : 32f;
		ObjSetTexture(held, 1f, 1f, 13 + shape);
	}

	public static unsafe void ThrowDestroy(Throw* self)
	{
	}

	public static unsafe void SoundObjectRelease(SoundObject* self)
	{
		UnknownRelease((IUnknown**)((byte*)self + 4));
		UnknownRelease((IUnknown**)self);
	}

	public static unsafe void SoundBufferRelease(SoundBuffer* self)
	{
		if (*(IDirectSoundBuffer8***)self != null)
		{
			UnknownRelease(*(IUnknown***)self);
		}
	}

	public static unsafe void MusicObjectRelease(MusicObject* self)
	{
		UnknownRelease((IUnknown**)((byte*)self + 8));
		UnknownRelease((IUnknown**)((byte*)self + 4));
		UnknownRelease((IUnknown**)self);
	}

	public static unsafe void UnknownRelease(IUnknown** slot)
	{
		// Calls Release (slot 2) and nulls the slot, so a repeat call does nothing.
		if (*slot != null)
		{
			((delegate*<IUnknown*, uint>)(*(void***)(*slot))[2])(*slot);
			*slot = null;
		}
	}
}
