/*
 * Runs a windowed Direct3D 9 game. Main builds one MyFrame in native memory, FrameCreate opens the
 * window and creates the device, and FrameRun pumps messages and calls the frame's update and
 * render slots about every 10 ms. Each frame object starts with a pointer to a four-slot table of
 * init, update, render and window procedure, built by FrameVtable. The base constructor installs
 * DxFrameVtable and MyFrameConstruct then replaces it with MyFrameVtable. Window messages reach
 * the object through the static CurrentFrame. MyFrame's hooks move the thrower, blocks and
 * enemies, draw them as textured quads and overlay the fire effect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

// jlib's frame window (a vtable of init, update, render and window procedure at +0, the Control at +4, the Direct3D
// object and device at +56 and +60), the game's MyFrame on it, and the program's entry.
internal partial class Module
{
	/// <summary>
	/// Set by FrameCreate before the window exists. FrameStaticWindowProc dispatches every message
	/// through it, so it must be non-null before CreateWindowExA sends its first messages.
	/// </summary>
	public static unsafe jlib.DxFrame* CurrentFrame;

	public static readonly unsafe void** DxFrameVtable = FrameVtable((delegate*<jlib.DxFrame*, void>)(&FrameInitHook), (delegate*<jlib.DxFrame*, void>)(&FrameUpdateHook), (delegate*<jlib.DxFrame*, void>)(&FrameRenderHook), (delegate*<jlib.DxFrame*, HWND__*, uint, uint, int, int>)(&FrameWindowProc));

	/// <summary>
	/// Same slot order as DxFrameVtable, pointing at MyFrame's hooks; MyFrameConstruct writes it
	/// over the base table.
	/// </summary>
	public static readonly unsafe void** MyFrameVtable = FrameVtable((delegate*<MyFrame*, void>)(&MyFrameInitHook), (delegate*<MyFrame*, void>)(&MyFrameUpdateHook), (delegate*<MyFrame*, void>)(&MyFrameRenderHook), (delegate*<MyFrame*, HWND__*, uint, uint, int, int>)(&MyFrameWindowProc));

	/// <summary>
	/// ANSI copy of the title, kept for the whole run. DxFrameConstruct copies it into the frame's
	/// string, which FrameCreate uses as both class name and caption.
	/// </summary>
	public static readonly unsafe sbyte* MyFrameTitle = (sbyte*)Marshal.StringToHGlobalAnsi("Blocks");

	/// <summary>
	/// Returns 0 whether or not the window and device could be created.
	/// </summary>
	public static unsafe int Main()
	{
		// 36184 bytes is MyFrame's full size; the constructor fills in every part before
		// FrameCreate runs.
		MyFrame* frame = MyFrameConstruct((MyFrame*)@new(36184u));
		// 640 is the window width and 800 its height. On false (no window or no device) the loop
		// is skipped, but the frame is still deleted.
		if (FrameCreate((jlib.DxFrame*)frame, 640, 800))
		{
			FrameRun((jlib.DxFrame*)frame);
		}
		MyFrameDelete(frame, 1u);
		return 0;
	}

	/// <summary>
	/// Allocates 16 bytes, four 4-byte code pointers in this 32-bit layout. Slot 0 is called once
	/// after device creation, slots 1 and 2 on each loop pass, and slot 3 for every window message.
	/// </summary>
	public static unsafe void** FrameVtable(void* init, void* update, void* render, void* windowProc)
	{
		void** vtable = (void**)@new(16u);
		vtable[0] = init;
		vtable[1] = update;
		vtable[2] = render;
		vtable[3] = windowProc;
		return vtable;
	}

	/// <summary>
	/// The Control occupies the bytes from +4; FrameCreate gives it the window handle and size
	/// later.
	/// </summary>
	[SpecialName]
	public static unsafe jlib.DxFrame* DxFrameConstruct(jlib.DxFrame* self, sbyte* title)
	{
		*(void***)self = DxFrameVtable;
		ControlConstruct((jlib.Control*)((byte*)self + 4));
		// The title string lives at +28; FrameCreate reads it back with StringCStr.
		StringAssignOp((std.@string*)((byte*)self + 28), title);
		*(IDirect3D9**)((byte*)self + 56) = null;
		*(IDirect3DDevice9**)((byte*)self + 60) = null;
		// Both COM slots start null, so DxFrameDestroy's UnknownRelease skips whichever
		// FrameCreate never filled.
		return self;
	}

	/// <summary>
	/// Returns false if the window or the device can't be made. The init hook in slot 0 runs only
	/// after both exist, so hooks may rely on a device at +60.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool FrameCreate(jlib.DxFrame* self, int width, int height)
	{
		jlib.Control* control = (jlib.Control*)((byte*)self + 4);
		sbyte* title = StringCStr((std.@string*)((byte*)self + 28));
		// Must come before CreateWindowExA, which already sends messages that
		// FrameStaticWindowProc routes through CurrentFrame.
		CurrentFrame = self;
		// Only three fields are set: the size (48), the window procedure at +8 and the class name
		// at +40. Every other field stays zero.
		tagWNDCLASSEXA windowClass = default(tagWNDCLASSEXA);
		*(int*)(&windowClass) = 48;
		*(void**)((byte*)(&windowClass) + 8) = (delegate*<HWND__*, uint, uint, int, int>)(&FrameStaticWindowProc);
		*(sbyte**)((byte*)(&windowClass) + 40) = title;
		RegisterClassExA(&windowClass);
		// The window is placed at 0,0 with the requested width and height as its outer size.
		HWND__* hwnd = CreateWindowExA(0u, title, title, 13565952u, 0, 0, width, height, null, null, null, null);
		if (hwnd == null)
		{
			return false;
		}
		SetHwnd(control, hwnd);
		SetSize(control, width, height);
		ShowWindow(hwnd, 5);
		// The Direct3D object is stored at +56 before the device call, so DxFrameDestroy can
		// release it even if device creation fails.
		IDirect3D9* direct3D = Direct3DCreate9(32u);
		*(IDirect3D9**)((byte*)self + 56) = direct3D;
		// Only these fields are filled: the back-buffer width and height at +0 and +4, the window
		// at +28, and the fields at +24 and +32 set to 1. The rest stay zero.
		_D3DPRESENT_PARAMETERS_ parameters = default(_D3DPRESENT_PARAMETERS_);
		*(int*)(&parameters) = width;
		*(int*)((byte*)(&parameters) + 4) = height;
		*(int*)((byte*)(&parameters) + 24) = 1;
		*(HWND__**)((byte*)(&parameters) + 28) = hwnd;
		*(int*)((byte*)(&parameters) + 32) = 1;
		// Slot 16 of the IDirect3D9 table is CreateDevice. It writes the device straight into the
		// frame at +60, and a negative HRESULT counts as failure.
		if (((delegate*<IDirect3D9*, uint, int, HWND__*, uint, _D3DPRESENT_PARAMETERS_*, IDirect3DDevice9**, int>)(*(void***)direct3D)[16])(direct3D, 0u, 1, hwnd, 32u, &parameters, (IDirect3DDevice9**)((byte*)self + 60)) < 0)
		{
			return false;
		}
		((delegate*<jlib.DxFrame*, void>)(*(void***)self)[0])(self);
		return true;
	}

	/// <summary>
	/// Loops until a WM_QUIT message (18, read at +4 of MSG) is taken from the queue. Pending
	/// messages are drained first, and only when the queue is empty does one update and one render
	/// run.
	/// </summary>
	public static unsafe void FrameRun(jlib.DxFrame* self)
	{
		tagMSG msg = default(tagMSG);
		uint next = timeGetTime();
		while (*(uint*)((byte*)(&msg) + 4) != 18u)
		{
			if (PeekMessageA(&msg, null, 0u, 0u, 1u) != 0)
			{
				DispatchMessageA(&msg);
				continue;
			}
			((delegate*<jlib.DxFrame*, void>)(*(void***)self)[1])(self);
			((delegate*<jlib.DxFrame*, void>)(*(void***)self)[2])(self);
			// Aims for one tick every 10 ms. With next at 1000 and the tick done at 1004, next
			// becomes 1010 and the loop sleeps 6 ms. If the tick ends late, at 1025, next resets
			// to 1025, so missed ticks are dropped, not replayed.
			next += 10u;
			uint now = timeGetTime();
			if (now < next)
			{
				Sleep(next - now);
			}
			else
			{
				next = now;
			}
		}
	}

	/// <summary>
	/// Registered as the class window procedure; forwards every message to slot 3 of whichever
	/// frame CurrentFrame points at.
	/// </summary>
	public static unsafe int FrameStaticWindowProc(HWND__* hwnd, uint iMsg, uint wParam, int lParam)
	{
		return ((delegate*<jlib.DxFrame*, HWND__*, uint, uint, int, int>)(*(void***)CurrentFrame)[3])(CurrentFrame, hwnd, iMsg, wParam, lParam);
	}

	/// <summary>
	/// Releases the device at +60 before the Direct3D object at +56 that created it, then tears
	/// down the Control.
	/// </summary>
	public static unsafe void DxFrameDestroy(jlib.DxFrame* self)
	{
		UnknownRelease((IUnknown**)((byte*)self + 60));
		UnknownRelease((IUnknown**)((byte*)self + 56));
		ControlDestroy((jlib.Control*)((byte*)self + 4));
	}

	[SpecialName]
	public static unsafe MyFrame* MyFrameConstruct(MyFrame* self)
	{
		// The base constructor installs DxFrameVtable, so MyFrameVtable must be written after it
		// returns or the base hooks would run.
		DxFrameConstruct((jlib.DxFrame*)self, MyFrameTitle);
		*(void***)self = MyFrameVtable;
		// The texture vector at +64 is given no room here; MyFrameInitHook later reserves and
		// fills 20 slots.
		TextureVectorBuy((std.at*)((byte*)self + 64), 0u);
		EnemyListConstruct((std.r*)((byte*)self + 80));
		BlockListConstruct((std.s*)((byte*)self + 92));
		SoundObjectConstruct((SoundObject*)((byte*)self + 104));
		*(SoundBuffer**)((byte*)self + 112) = SoundBufferConstruct((SoundBuffer*)@new(8u));
		MusicObjectConstruct((MusicObject*)((byte*)self + 116));
		// The thrower is zeroed in full, so its flags at +124 and +125 start clear. Its OBJ starts
		// at +8, and that OBJ's width and height at +16 and +20 are set to 32.
		Throw* thrower = (Throw*)memset(@new(176u), 0, 176u);
		ObjInit((OBJ*)((byte*)thrower + 8));
		*(float*)((byte*)thrower + 16) = 32f;
		*(float*)((byte*)thrower + 20) = 32f;
		*(Throw**)((byte*)self + 128) = thrower;
		*(int*)((byte*)self + 132) = 0;
		// The fire effect at +136 is the last member: 136 plus its 36048 bytes is exactly 36184,
		// MyFrame's size.
		FireConstruct((CCreateFire*)((byte*)self + 136));
		return self;
	}

	/// <summary>
	/// Releases each texture held by the vector (begin pointer at +4) before destroying the vector
	/// itself. Null slots (indices 1 to 3) are passed over by UnknownRelease.
	/// </summary>
	public static unsafe void MyFrameDestroy(MyFrame* self)
	{
		std.at* textures = (std.at*)((byte*)self + 64);
		for (uint i = 0u; i < TextureVectorSize(textures); i++)
		{
			UnknownRelease((IUnknown**)(*(IDirect3DTexture9***)((byte*)textures + 4) + i));
		}
		TextureVectorDestroy(textures);
		EnemyListDestroy((std.r*)((byte*)self + 80));
		BlockListDestroy((std.s*)((byte*)self + 92));
		FireRelease((CCreateFire*)((byte*)self + 136));
		SoundObjectDestroy((SoundObject*)((byte*)self + 104));
		SoundBufferDelete(*(SoundBuffer**)((byte*)self + 112), 1u);
		MusicObjectDestroy((MusicObject*)((byte*)self + 116));
		ThrowDelete(*(Throw**)((byte*)self + 128), 1u);
		delete(Map);
		Map = null;
	}

	/// <summary>
	/// Runs once through slot 0 after the device exists. It seeds rand from the clock, creates Map,
	/// loads textures, sets the vertex format, makes the fire buffer and the sound objects, then
	/// starts the first round.
	/// </summary>
	public static unsafe void MyFrameInitHook(MyFrame* self)
	{
		IDirect3DDevice9* device = *(IDirect3DDevice9**)((byte*)self + 60);
		jlib.Control* control = (jlib.Control*)((byte*)self + 4);
		srand((uint)time(null));
		Map = MapConstruct((C_map*)@new(924u));
		std.at* textures = (std.at*)((byte*)self + 64);
		IDirect3DTexture9* none = null;
		// All 20 slots are filled with null first, so the indices never loaded (1 to 3) hold null.
		if (TextureVectorBuy(textures, 20u))
		{
			*(IDirect3DTexture9***)((byte*)textures + 8) = TextureVectorUfill(textures, *(IDirect3DTexture9***)((byte*)textures + 4), 20u, &none);
		}
		for (int i = 0; i < 20; i++)
		{
			// Index 0 is the thrower, 4 to 13 are enemy4 to enemy13, and 14 to 19 are block1 to
			// block6 (i minus 13). Indices 1 to 3 load nothing.
			if (i == 0 || 3 < i)
			{
				std.at.iterator texture;
				TextureIterAdd(TextureVectorBegin(textures, &texture), i);
				// The trailing NUL is needed because ASCII GetBytes adds no terminator and the
				// native loader reads a C string.
				string file = "data/" + ((i == 0) ? "thrower" : ((i < 14) ? ("enemy" + i) : ("block" + (i - 13)))) + ".bmp\0";
				fixed (byte* name = Encoding.ASCII.GetBytes(file))
				{
					// The loader writes the texture straight into vector slot i through the
					// dereferenced iterator; its result code is not checked.
					D3DXCreateTextureFromFileExA(device, (sbyte*)name, uint.MaxValue, uint.MaxValue, uint.MaxValue, 0u, 0, 1, uint.MaxValue, uint.MaxValue, 0u, null, null, TextureIterDeref(&texture));
				}
			}
		}
		((delegate*<IDirect3DDevice9*, uint, int>)(*(void***)device)[89])(device, 260u);
		// Slot 89 called just above is SetFVF, the vertex format for every MyFrameDrawSprite call.
		// The fire buffer then takes the control's width and height.
		CCreateFire* fire = (CCreateFire*)((byte*)self + 136);
		FireCreate(fire, GetWidth(control), GetHeight(control));
		SoundObject* sound = (SoundObject*)((byte*)self + 104);
		// DirectSoundCreate8 writes the device into the SoundObject's first slot; on failure the
		// cooperative-level and buffer steps are skipped.
		if (DirectSoundCreate8(null, (IDirectSound8**)sound, null) >= 0)
		{
			IDirectSound8* directSound = SoundObjectGetDevice(sound);
			((delegate*<IDirectSound8*, HWND__*, uint, int>)(*(void***)directSound)[6])(directSound, GetHwnd(control), 2u);
			// Slot 6 above sets the cooperative level for the game window. Slot 3 then creates a
			// buffer from this 36-byte description with flags 1, written into the second slot at
			// +4.
			_DSBUFFERDESC description = default(_DSBUFFERDESC);
			*(int*)(&description) = 36;
			*(int*)((byte*)(&description) + 4) = 1;
			((delegate*<IDirectSound8*, _DSBUFFERDESC*, IDirectSoundBuffer8**, IUnknown*, int>)(*(void***)directSound)[3])(directSound, &description, (IDirectSoundBuffer8**)((byte*)sound + 4), null);
		}
		MyFrameNewRound(self);
	}

	/// <summary>
	/// Resets Map, empties both lists, and places one enemy at 63,713, sized 32 by 32. It moves the
	/// thrower to 63,73 and clears the round-over flag at +132 that the update hook sets.
	/// </summary>
	public static unsafe void MyFrameNewRound(MyFrame* self)
	{
		Throw* thrower = *(Throw**)((byte*)self + 128);
		MapReset(Map);
		EnemyListClear((std.r*)((byte*)self + 80));
		BlockListClear((std.s*)((byte*)self + 92));
		Enemy enemy = default(Enemy);
		EnemyConstruct(&enemy);
		*(float*)(&enemy) = 63f;
		*(float*)((byte*)(&enemy) + 4) = 713f;
		*(float*)((byte*)(&enemy) + 8) = 32f;
		*(float*)((byte*)(&enemy) + 12) = 32f;
		// Texture slot 5 is loaded from data/enemy5.bmp; the right and bottom texture edges are
		// set to 1.
		ObjSetTexture((OBJ*)(&enemy), 1f, 1f, 5);
		*(int*)((byte*)(&enemy) + 56) = 19;
		// The int at +56 (19) is the second map coordinate that MapGet reads in the update hook.
		// Pushing copies the local's 60 bytes into a new node.
		EnemyListPushBack((std.r*)((byte*)self + 80), &enemy);
		*(float*)((byte*)thrower + 8) = 63f;
		*(float*)((byte*)thrower + 12) = 73f;
		*(int*)((byte*)self + 132) = 0;
	}

	/// <summary>
	/// Handles WM_KEYDOWN (256) and WM_DESTROY (2) itself and passes every other message to
	/// FrameWindowProc.
	/// </summary>
	public static unsafe int MyFrameWindowProc(MyFrame* self, HWND__* hwnd, uint iMsg, uint wParam, int lParam)
	{
		Throw* thrower = *(Throw**)((byte*)self + 128);
		// A nonzero byte at +124 means a throw is in progress, and the held piece is drawn then.
		// Moves and new throws are refused until it clears.
		bool idle = *((byte*)thrower + 124) == 0;
		if (iMsg == 256u)
		{
			float x = *(float*)((byte*)thrower + 8);
			// Left (37) and right (39) step one 32-pixel column, keeping x between 63 and 351. At
			// 63, left is ignored; at 351, right stops. That gives ten columns.
			if (wParam == 37u && idle && x > 63f)
			{
				*(float*)((byte*)thrower + 8) = x - 32f;
			}
			else if (wParam == 39u && idle && x < 351f)
			{
				*(float*)((byte*)thrower + 8) = x + 32f;
			}
			else if (wParam == 32u && idle)
			{
				// Space starts a throw with a random shape from 1 to 6.
				ThrowStart(thrower, rand() % 6 + 1);
			}
			else if (wParam == 27u)
			{
				// Escape hands WM_CLOSE (16) to the default procedure, which destroys the window.
				// The resulting WM_DESTROY posts the quit message that ends FrameRun.
				DefWindowProcA(hwnd, 16u, 0u, 0);
			}
			// Every key-down returns 0 here, whether or not a key matched.
			return 0;
		}
		if (iMsg == 2u)
		{
			PostQuitMessage(0);
			return 0;
		}
		return FrameWindowProc((jlib.DxFrame*)self, hwnd, iMsg, wParam, lParam);
	}

	/// <summary>
	/// Advances one tick. It animates the throw, turns a landed piece into a block, updates blocks
	/// and enemies, lets the thrower fall once the round is over, and steps the fire.
	/// </summary>
	public static unsafe void MyFrameUpdateHook(MyFrame* self)
	{
		Throw* thrower = *(Throw**)((byte*)self + 128);
		std.r* enemies = (std.r*)((byte*)self + 80);
		std.s* blocks = (std.s*)((byte*)self + 92);
		ThrowAnimate(thrower);
		// Byte +125 signals that the thrown piece has landed; clearing it first makes each landing
		// add exactly one block.
		if (*((byte*)thrower + 125) != 0)
		{
			*((byte*)thrower + 125) = 0;
			// The column comes from the thrower's x: x 351 gives (351 - 63) / 32 = 9. The held
			// piece's width in columns (+136 is the held OBJ's width) clamps the column so the
			// piece fits in ten. A 96-wide piece (3 columns) at column 9 moves to 7.
			int column = ((int)(*(float*)((byte*)thrower + 8)) - 63) / 32;
			int width = (int)(*(float*)((byte*)thrower + 136)) / 32;
			if (column > 10 - width)
			{
				column = 10 - width;
			}
			BLOCK block = default(BLOCK);
			BlockConstruct(&block);
			// Copies the first 40 of the held sprite's 44 bytes. It then sets x from the column, y
			// to 105, the int at +44 to 1, the shape at +48 and the column at +52.
			memcpy(&block, (byte*)thrower + 128, 40u);
			*(float*)(&block) = 63 + 32 * column;
			*(float*)((byte*)(&block) + 4) = 105f;
			*(int*)((byte*)(&block) + 44) = 1;
			*(int*)((byte*)(&block) + 48) = *(int*)((byte*)thrower + 56);
			*(int*)((byte*)(&block) + 52) = column;
			BlockListPushBack(blocks, &block);
		}
		std.s.iterator blockAt, blockEnd;
		BlockListEnd(blocks, &blockEnd);
		// Each iterator holds one node pointer, so comparing their first int compares nodes.
		for (BlockListBegin(blocks, &blockAt); *(int*)(&blockAt) != *(int*)(&blockEnd); BlockIterIncrement(&blockAt))
		{
			BLOCK* block = BlockIterArrow(&blockAt);
			BlockUpdate(block);
			// A block whose ints at +44 and +56 are both zero after its update ends the round; the
			// flag at +132 stays set until MyFrameNewRound.
			if (*(int*)((byte*)block + 44) == 0 && *(int*)((byte*)block + 56) == 0)
			{
				*(int*)((byte*)self + 132) = 1;
			}
		}
		std.r.iterator enemyAt, enemyEnd;
		EnemyListEnd(enemies, &enemyEnd);
		for (EnemyListBegin(enemies, &enemyAt); *(int*)(&enemyAt) != *(int*)(&enemyEnd); EnemyIterIncrement(&enemyAt))
		{
			Enemy* enemy = EnemyIterArrow(&enemyAt);
			// Reads the map cell at the enemy's coordinates (+52, +56). An enemy in a state below
			// 5 standing on a cell from 1 to 98 switches to state 5.
			int cell = MapGet(Map, *(int*)((byte*)enemy + 52), *(int*)((byte*)enemy + 56));
			if (*(int*)((byte*)enemy + 48) < 5 && cell >= 1 && cell < 99)
			{
				*(int*)((byte*)enemy + 48) = 5;
			}
			// State 6 enemies are not updated here and are also skipped when drawing.
			if (*(int*)((byte*)enemy + 48) != 6)
			{
				EnemyUpdate(enemy);
			}
		}
		// Once the round is over, the thrower falls each tick. At y 900, past the 800-pixel
		// window, a new round begins.
		if (*(int*)((byte*)self + 132) != 0)
		{
			ThrowFall(thrower);
			if (*(float*)((byte*)thrower + 12) >= 900f)
			{
				MyFrameNewRound(self);
			}
		}
		// The fire advances every tick, whether or not the round has ended.
		FireUpdate((CCreateFire*)((byte*)self + 136), 1, 200, true, 0.0);
	}

	/// <summary>
	/// Clears the target (slot 43), then draws between BeginScene (41) and EndScene (42). It draws
	/// blocks, enemies not in state 6, the thrower and, during a throw, the held piece. It presents
	/// (17), then paints the fire through GDI onto the window's device context, outside the
	/// Direct3D scene.
	/// </summary>
	public static unsafe void MyFrameRenderHook(MyFrame* self)
	{
		IDirect3DDevice9* device = *(IDirect3DDevice9**)((byte*)self + 60);
		Throw* thrower = *(Throw**)((byte*)self + 128);
		std.r* enemies = (std.r*)((byte*)self + 80);
		std.s* blocks = (std.s*)((byte*)self + 92);
		((delegate*<IDirect3DDevice9*, uint, void*, uint, uint, float, uint, int>)(*(void***)device)[43])(device, 0u, null, 1u, 4278190080u, 1f, 0u);
		((delegate*<IDirect3DDevice9*, int>)(*(void***)device)[41])(device);
		std.s.iterator blockAt, blockEnd;
		BlockListEnd(blocks, &blockEnd);
		for (BlockListBegin(blocks, &blockAt); *(int*)(&blockAt) != *(int*)(&blockEnd); BlockIterIncrement(&blockAt))
		{
			MyFrameDrawSprite(self, (OBJ*)BlockIterArrow(&blockAt));
		}
		std.r.iterator enemyAt, enemyEnd;
		EnemyListEnd(enemies, &enemyEnd);
		for (EnemyListBegin(enemies, &enemyAt); *(int*)(&enemyAt) != *(int*)(&enemyEnd); EnemyIterIncrement(&enemyAt))
		{
			Enemy* enemy = EnemyIterArrow(&enemyAt);
			if (*(int*)((byte*)enemy + 48) != 6)
			{
				MyFrameDrawSprite(self, (OBJ*)enemy);
			}
		}
		MyFrameDrawSprite(self, (OBJ*)((byte*)thrower + 8));
		if (*((byte*)thrower + 124) != 0)
		{
			MyFrameDrawSprite(self, (OBJ*)((byte*)thrower + 128));
		}
		((delegate*<IDirect3DDevice9*, int>)(*(void***)device)[42])(device);
		((delegate*<IDirect3DDevice9*, void*, void*, HWND__*, void*, int>)(*(void***)device)[17])(device, null, null, null, null);
		jlib.Control* control = (jlib.Control*)((byte*)self + 4);
		HDC__* dc = GetDC(GetHwnd(control));
		FireDraw((CCreateFire*)((byte*)self + 136), dc, 0, 80, GetWidth(control), GetHeight(control), 0, 0);
		ReleaseDC(GetHwnd(control), dc);
	}

	/// <summary>
	/// Binds the texture whose index is stored at +36 (slot 65, SetTexture). It draws the sprite's
	/// rectangle as a four-vertex triangle strip (type 5, two triangles, 24-byte stride) through
	/// slot 83.
	/// </summary>
	public static unsafe void MyFrameDrawSprite(MyFrame* self, OBJ* sprite)
	{
		IDirect3DDevice9* device = *(IDirect3DDevice9**)((byte*)self + 60);
		std.at.iterator texture;
		TextureIterAdd(TextureVectorBegin((std.at*)((byte*)self + 64), &texture), *(int*)((byte*)sprite + 36));
		((delegate*<IDirect3DDevice9*, uint, IDirect3DTexture9*, int>)(*(void***)device)[65])(device, 0u, *TextureIterDeref(&texture));
		float* o = (float*)sprite;
		// Each vertex is x, y, 0, 1, u, v. Floats 0 to 3 are x, y, width and height; 5 and 6 are
		// the left and top texture coordinates; 7 and 8 the right and bottom. The enemy at 63,713
		// sized 32 gets corners 63,713, 95,713, 63,745 and 95,745.
		float* vertices = stackalloc float[24]
		{
			o[0], o[1], 0f, 1f, o[5], o[6],
			o[0] + o[2], o[1], 0f, 1f, o[7], o[6],
			o[0], o[1] + o[3], 0f, 1f, o[5], o[8],
			o[0] + o[2], o[1] + o[3], 0f, 1f, o[7], o[8]
		};
		((delegate*<IDirect3DDevice9*, int, uint, void*, uint, int>)(*(void***)device)[83])(device, 5, 2u, vertices, 24u);
	}
}
