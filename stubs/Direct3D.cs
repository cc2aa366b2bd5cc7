// Stand-in for Direct3D 9 and D3DX, not a renderer: the device draws nothing but keeps each frame's textured quads
// (the texture's file name and the quad's top-left corner) and, when released, prints the last presented frame's.
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Direct3DCreate9 takes any version here, whereas Direct3D returns null when the number is not the
/// one its headers define.
/// </summary>
internal static unsafe class Direct3D
{
	sealed class Device : IDisposable
	{
		internal IntPtr Texture;
		internal List<string> Scene = new List<string>();
		internal List<string> Presented = new List<string>();

		public void Dispose() => Presented.ForEach(Console.WriteLine);
	}

	static readonly void** Direct3DVtable = Com.Vtable(17);
	static readonly void** DeviceVtable = Com.Vtable(90);
	static readonly void** TextureVtable = Com.Vtable(3);

	static Direct3D()
	{
		Direct3DVtable[16] = (delegate*<IDirect3D9*, uint, int, HWND__*, uint, _D3DPRESENT_PARAMETERS_*, IDirect3DDevice9**, int>)(&CreateDevice);
		DeviceVtable[17] = (delegate*<IDirect3DDevice9*, void*, void*, HWND__*, void*, int>)(&Present);
		DeviceVtable[41] = (delegate*<IDirect3DDevice9*, int>)(&BeginScene);
		DeviceVtable[42] = (delegate*<IDirect3DDevice9*, int>)(&EndScene);
		DeviceVtable[43] = (delegate*<IDirect3DDevice9*, uint, void*, uint, uint, float, uint, int>)(&Clear);
		DeviceVtable[65] = (delegate*<IDirect3DDevice9*, uint, IDirect3DTexture9*, int>)(&SetTexture);
		DeviceVtable[83] = (delegate*<IDirect3DDevice9*, int, uint, void*, uint, int>)(&DrawPrimitiveUP);
		DeviceVtable[89] = (delegate*<IDirect3DDevice9*, uint, int>)(&SetFVF);
	}

	internal static IDirect3D9* Direct3DCreate9(uint version) => (IDirect3D9*)Com.Create(Direct3DVtable, null);

	static int CreateDevice(IDirect3D9* self, uint adapter, int type, HWND__* window, uint flags, _D3DPRESENT_PARAMETERS_* parameters, IDirect3DDevice9** device)
	{
		*device = (IDirect3DDevice9*)Com.Create(DeviceVtable, new Device());
		return 0;
	}

	static Device Of(IDirect3DDevice9* self) => (Device)Com.Live[(IntPtr)self];

	static int Present(IDirect3DDevice9* self, void* source, void* destination, HWND__* window, void* dirty)
	{
		Of(self).Presented = Of(self).Scene;
		return 0;
	}

	static int BeginScene(IDirect3DDevice9* self)
	{
		Of(self).Scene = new List<string>();
		return 0;
	}

	static int EndScene(IDirect3DDevice9* self) => 0;

	static int Clear(IDirect3DDevice9* self, uint count, void* rects, uint flags, uint colour, float z, uint stencil) => 0;

	static int SetTexture(IDirect3DDevice9* self, uint stage, IDirect3DTexture9* texture)
	{
		Of(self).Texture = (IntPtr)texture;
		return 0;
	}

	static int DrawPrimitiveUP(IDirect3DDevice9* self, int type, uint count, void* vertices, uint stride)
	{
		float left = float.MaxValue, top = float.MaxValue;
		// Reads count + 2 vertices whatever the type is, which suits a triangle strip or fan;
		// Direct3D's count depends on the primitive type, such as three vertices a triangle for a
		// list.
		for (uint i = 0u; i < count + 2u; i++)
		{
			float* vertex = (float*)((byte*)vertices + i * stride);
			left = Math.Min(left, vertex[0]);
			top = Math.Min(top, vertex[1]);
		}
		Com.Live.TryGetValue(Of(self).Texture, out object file);
		Of(self).Scene.Add((file ?? "(no texture)") + " " + left + " " + top);
		return 0;
	}

	static int SetFVF(IDirect3DDevice9* self, uint format) => 0;

	internal static int D3DXCreateTextureFromFileExA(IDirect3DDevice9* device, sbyte* file, uint width, uint height, uint mipLevels, uint usage, int format, int pool, uint filter, uint mipFilter, uint colourKey, _D3DXIMAGE_INFO* information, tagPALETTEENTRY* palette, IDirect3DTexture9** texture)
	{
		string name = new string(file);
		// Only a missing file fails here, and the size, format, pool, filter and colour-key
		// arguments go unused; D3DX also fails on a file it cannot decode.
		if (!File.Exists(name))
		{
			return unchecked((int)0x88760B59u);
		}
		*texture = (IDirect3DTexture9*)Com.Create(TextureVtable, name);
		return 0;
	}
}
