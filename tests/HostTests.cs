/*
 * Checks that the fire effect and the sound object take their resources from the GDI and
 * DirectSound stubs and give all of them back. The tests look the handles up in the stubs' tables
 * before and after release.
 */
using System;
using Xunit;

public unsafe class HostTests
{
	[Fact]
	public void TheFireBurnsInItsOwnOffScreenAndReleasesIt()
	{
		CCreateFire* fire = Module.FireConstruct((CCreateFire*)Module.@new(36048u));
		Assert.True(Module.FireCreate(fire, 640, 800));
		IntPtr dc = *(IntPtr*)fire, bitmap = *(IntPtr*)((byte*)fire + 4);
		// A nonzero last palette entry shows that the fire's colour table reached the bitmap
		// selected into its device context.
		Assert.NotEqual(0u, ((Gdi.Bitmap)Gdi.Objects[bitmap]).Palette[255]);
		Module.FireUpdate(fire, 1, 200, true, 0.0);
		byte* pixels = *(byte**)((byte*)fire + 8);
		int lit = 0;
		for (int i = 0; i < 640 * 800; i++)
		{
			lit += (pixels[i] != 0) ? 1 : 0;
		}
		// One update must light at least one of the 640 × 800 bytes and no more than half of them.
		Assert.InRange(lit, 1, 640 * 800 / 2);
		int blits = Gdi.Blits;
		HDC__* screen = Module.GetDC(null);
		Module.FireDraw(fire, screen, 0, 80, 640, 800, 0, 0);
		Module.ReleaseDC(null, screen);
		Assert.Equal(blits + 1, Gdi.Blits);
		Module.FireRelease(fire);
		Assert.False(Gdi.Objects.ContainsKey(dc));
		Assert.False(Gdi.Objects.ContainsKey(bitmap));
		Module.delete(fire);
	}

	[Fact]
	public void ASoundObjectReleasesItsDevice()
	{
		SoundObject sound = default(SoundObject);
		Module.SoundObjectConstruct(&sound);
		// The device pointer is written straight into the sound object's first field.
		Assert.Equal(0, Module.DirectSoundCreate8(null, (IDirectSound8**)(&sound), null));
		IntPtr device = (IntPtr)Module.SoundObjectGetDevice(&sound);
		Assert.True(Com.Live.ContainsKey(device));
		Module.SoundObjectDestroy(&sound);
		Assert.False(Com.Live.ContainsKey(device));
		Assert.True(Module.SoundObjectGetDevice(&sound) == null);
	}
}
