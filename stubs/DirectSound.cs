// Stand-in for DirectSound 8, not a sound device: the device accepts its cooperative level and makes buffers of the
// size asked; nothing plays.
using System;

internal static unsafe class DirectSound
{
	static readonly void** DeviceVtable = Com.Vtable(7);
	static readonly void** BufferVtable = Com.Vtable(3);

	static DirectSound()
	{
		DeviceVtable[3] = (delegate*<IDirectSound8*, _DSBUFFERDESC*, IDirectSoundBuffer8**, IUnknown*, int>)(&CreateSoundBuffer);
		DeviceVtable[6] = (delegate*<IDirectSound8*, HWND__*, uint, int>)(&SetCooperativeLevel);
	}

	internal static int DirectSoundCreate8(_GUID* device, IDirectSound8** directSound, IUnknown* outer)
	{
		*directSound = (IDirectSound8*)Com.Create(DeviceVtable, null);
		return 0;
	}

	static int CreateSoundBuffer(IDirectSound8* self, _DSBUFFERDESC* description, IDirectSoundBuffer8** buffer, IUnknown* outer)
	{
		*buffer = (IDirectSoundBuffer8*)Com.Create(BufferVtable, new byte[*(uint*)((byte*)description + 8)]);
		return 0;
	}

	static int SetCooperativeLevel(IDirectSound8* self, HWND__* window, uint level) => 0;
}
