// The native types that the module uses, sized as the offsets in its code show, as C++/CLI emits them.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The game's own types
[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct OBJ
{
}

/// <summary>
/// 60 bytes, the amount EnemyListPushBack copies. Floats 0 to 3 are position and size, +48 is the
/// state (5 and 6 are tested in the update hook), and +52 and +56 are map coordinates.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 60)]
[NativeCppClass]
internal struct Enemy
{
}

/// <summary>
/// 60 bytes, copied whole by BlockListPushBack. The update hook writes x and y, 1 at +44, the shape
/// at +48 and the column at +52, and it tests +44 and +56.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 60)]
[NativeCppClass]
internal struct BLOCK
{
}

/// <summary>
/// 176 bytes, allocated and zeroed by MyFrameConstruct. Its own OBJ is at +8, the shape at +56, the
/// flags at +124 and +125, and the held piece's OBJ at +128, ending at 172.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 176)]
[NativeCppClass]
internal struct Throw
{
}

/// <summary>
/// 924 bytes, the size MyFrameInitHook allocates for Map.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 924)]
[NativeCppClass]
internal struct C_map
{
}

/// <summary>
/// Embedded at +136 of MyFrame. Its first 24 bytes hold what FireCreateBuffer fills: the DC,
/// bitmap, pixels, previously selected object, width and height.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36048)]
[NativeCppClass]
internal struct CCreateFire
{
}

/// <summary>
/// Two COM slots: the DirectSound device at +0 and the buffer at +4, released buffer first.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SoundObject
{
}

/// <summary>
/// 8 bytes, heap-allocated by MyFrameConstruct; SoundBufferRelease releases the slot its first
/// field points at.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SoundBuffer
{
}

/// <summary>
/// Three COM slots at +0, +4 and +8, released last to first.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct MusicObject
{
}

/// <summary>
/// Holds DxFrame's 64 bytes, then textures at +64, enemies at +80, blocks at +92, sound at +104,
/// the sound buffer pointer at +112 and music at +116. After those come the thrower pointer at
/// +128, the round-over flag at +132 and the fire at +136.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36184)]
[NativeCppClass]
internal struct MyFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct _BITMAP
{
}

// C runtime types
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct exception
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct bad_cast
{
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct lconv
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _Ctypevec
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct _Cvtvec
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct _iobuf
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _s__ThrowInfo
{
}

// Win32 types
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HWND__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HDC__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HINSTANCE__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HICON__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HBITMAP__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HMENU__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HBRUSH__
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct tagRECT
{
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct tagPAINTSTRUCT
{
}

/// <summary>
/// 28 bytes; FrameRun reads the message number at +4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct tagMSG
{
}

/// <summary>
/// 48 bytes, the value FrameCreate also writes into the size field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct tagWNDCLASSEXA
{
}

/// <summary>
/// Blue, green, red and a reserved byte, in that order, as FireCreateBuffer's palette writes them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct tagRGBQUAD
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct tagPALETTEENTRY
{
}

/// <summary>
/// A 40-byte header plus room for one colour entry; the 256-entry palette is set separately with
/// SetDIBColorTable.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct tagBITMAPINFO
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct _BLENDFUNCTION
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _GUID
{
}

// COM, Direct3D 9 and DirectSound types
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct IUnknown
{
}

/// <summary>
/// Only a table pointer; FrameCreate calls through slot 16.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct IDirect3D9
{
}

/// <summary>
/// Device calls go through slots 17, 41, 42, 43, 65, 83 and 89 of this table.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct IDirect3DDevice9
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct IDirect3DTexture9
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct ID3DXFont
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct IDirectSound8
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct IDirectSoundBuffer8
{
}

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct _D3DXIMAGE_INFO
{
}

/// <summary>
/// 56 bytes; FrameCreate fills only five fields and leaves the rest zero.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct _D3DPRESENT_PARAMETERS_
{
}

/// <summary>
/// 36 bytes, matching the size MyFrameInitHook writes into its first field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct _DSBUFFERDESC
{
}

[StructLayout(LayoutKind.Sequential, Size = 2)]
[NativeCppClass]
internal struct D3DXFLOAT16
{
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[NativeCppClass]
	internal struct _DebugHeapString
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct _DebugHeapTag_t
	{
	}

	[NativeCppClass]
	internal struct _Locinfo
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct _Lockit
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct _Mutex
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct _Nonscalar_ptr_iterator_tag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct _Scalar_ptr_iterator_tag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct _String_base
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct _Timevec
	{
	}

	/// <summary>
	/// 128 bytes; StringStreamDestroy reaches its stringbuf by stepping 72 bytes back from the
	/// pointer it receives.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 128)]
	[NativeCppClass]
	internal struct stringstream
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ah
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ai
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[NativeCppClass]
	internal struct aj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct streampos
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ostreambuf_iterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct num_put
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 52)]
	[NativeCppClass]
	internal struct ios
	{
	}

	/// <summary>
	/// Holds indirect pointers: read start at +16, write start at +20, read position at +32 and
	/// write position at +36. Pointers to the read and write counts sit at +48 and +52.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 60)]
	[NativeCppClass]
	internal struct streambuf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ar
	{
	}

	/// <summary>
	/// Texture vector: the begin pointer is at +4, and MyFrameInitHook writes the filled end at +8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct at
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct iterator
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct const_iterator
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct au
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct av
	{
		/// <summary>
		/// 68 bytes: the 60-byte Enemy plus 8 more, room for the next and previous links.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 68)]
		[NativeCppClass]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct aw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct ax
	{
		/// <summary>
		/// 68 bytes: the 60-byte BLOCK plus 8 more for the links.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 68)]
		[NativeCppClass]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ay
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct az
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct iterator
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct const_iterator
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct b
	{
	}

	/// <summary>
	/// 72 bytes: the streambuf part with its locale pointer at +56, then the high mark at +60 and
	/// the mode bits at +64 that StringbufStr reads.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	internal struct stringbuf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct bb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct bc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct bd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct bf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct bh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct bi
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct numpunct
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct bs
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct bu
	{
	}

	/// <summary>
	/// 28 bytes: the buffer at +4, the size at +20 and the capacity at +24.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[NativeCppClass]
	internal struct @string
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct ctype
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct ios_base
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct ostream
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct sentry
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct locale
	{
		/// <summary>
		/// 8 bytes: a table pointer, whose first slot deletes the facet, and at +4 the reference
		/// count used by FacetIncref and FacetDecref.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct facet
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct id
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct logic_error
	{
	}

	/// <summary>
	/// Enemy list: sentinel head at +4, count at +8; the address one byte in is passed as the node
	/// allocator.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct r
	{
		/// <summary>
		/// One node pointer, which the update and render loops compare as an int.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct iterator
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct const_iterator
		{
		}
	}

	/// <summary>
	/// Block list with the same layout as the enemy list.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct s
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct iterator
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct const_iterator
		{
		}
	}
}

namespace jlib
{
	/// <summary>
	/// Sits at +4 of DxFrame; FrameCreate gives it the window handle and size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 52)]
	[NativeCppClass]
	internal struct Control
	{
	}

	/// <summary>
	/// 64 bytes: table pointer at +0, Control at +4, title string at +28, Direct3D object at +56
	/// and device at +60.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	[NativeCppClass]
	internal struct DxFrame
	{
	}
}
