using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
	/// <summary>
	/// Declared extern with no DllImport, so only the MethodImplOptions.Unmanaged flag marks the
	/// body as native; LockitConstruct and LockitDestroy are meant to be used as a pair on the same
	/// lock object.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void LockitDestroy(std._Lockit* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std._Lockit* LockitConstruct(std._Lockit* p0, int p1);

	/// <summary>
	/// C runtime pseudo-random generator bound from libc. FireUpdate masks its result with 0x1F,
	/// 0x3F and 0xF, so only the low bits of each value matter and the results fall in small
	/// non-negative ranges.
	/// </summary>
	[DllImport("libc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int rand();

	/// <summary>
	/// Unlike the extern declarations, this one has a body that forwards to Windows.timeGetTime, so
	/// the MethodImpl flags sit on a managed method; the other expression-bodied members below
	/// follow the same forwarding pattern.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static uint timeGetTime() => Windows.timeGetTime();

	/// <summary>
	/// Binds to libc malloc, not to a C++ operator new: the returned block is uninitialised, a
	/// request that cannot be met yields null instead of throwing, and the block must be released
	/// through the free-backed delete. Every allocate helper in this file (characters, texture
	/// slots, list nodes, OBJ arrays) ends up here.
	/// </summary>
	[DllImport("libc", EntryPoint = "malloc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(uint p0);

	[DllImport("libc", EntryPoint = "free")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* p0);

	/// <summary>
	/// wParam and lParam are fixed at 32 bits here, matching the 32-bit pointer arithmetic used
	/// throughout the rest of the file.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe int DefWindowProcA(HWND__* p0, uint p1, uint p2, int p3) => Windows.DefWindowProcA(p0, p1, p2, p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int EndPaint(HWND__* p0, tagPAINTSTRUCT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int BitBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, uint p8);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HDC__* BeginPaint(HWND__* p0, tagPAINTSTRUCT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetClientRect(HWND__* p0, tagRECT* p1);

	/// <summary>
	/// FireRelease calls this only after selecting the saved object back into the DC, since GDI
	/// will not delete a bitmap that is still selected.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe int DeleteObject(void* p0) => Gdi.DeleteObject(p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe int DeleteDC(HDC__* p0) => Gdi.DeleteDC(p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CloseHandle(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetExitCodeThread(void* p0, uint* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static void Sleep(uint p0) => Windows.Sleep(p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe int ReleaseDC(HWND__* p0, HDC__* p1) => Gdi.ReleaseDC(p0, p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetBkMode(HDC__* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint SetTextColor(HDC__* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* GetStockObject(int p0);

	/// <summary>
	/// Returns the object that was selected before; FireRelease uses it to restore the object kept
	/// at offset 12 of the fire buffer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe void* SelectObject(HDC__* p0, void* p1) => Gdi.SelectObject(p0, p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe HDC__* CreateCompatibleDC(HDC__* p0) => Gdi.CreateCompatibleDC(p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HBITMAP__* CreateCompatibleBitmap(HDC__* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe HDC__* GetDC(HWND__* p0) => Gdi.GetDC(p0);

	/// <summary>
	/// SetSize calls this with a null insert-after handle and zero position, passing its flag value
	/// 6 straight through.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6) => Windows.SetWindowPos(p0, p1, p2, p3, p4, p5, p6);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint mciSendStringA(sbyte* p0, sbyte* p1, uint p2, HWND__* p3);

	/// <summary>
	/// Standard C time: returns the current calendar time and, when p0 is not null, also stores it
	/// there; with srand it is the usual way to seed the rand sequence.
	/// </summary>
	[DllImport("libc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int time(int* p0);

	/// <summary>
	/// Sets the starting point of the sequence that rand returns; the same seed reproduces the same
	/// sequence.
	/// </summary>
	[DllImport("libc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void srand(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int D3DXCreateFontA(IDirect3DDevice9* p0, int p1, uint p2, uint p3, uint p4, int p5, uint p6, uint p7, uint p8, uint p9, sbyte* p10, ID3DXFont** p11);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe int D3DXCreateTextureFromFileExA(IDirect3DDevice9* p0, sbyte* p1, uint p2, uint p3, uint p4, uint p5, int p6, int p7, uint p8, uint p9, uint p10, _D3DXIMAGE_INFO* p11, tagPALETTEENTRY* p12, IDirect3DTexture9** p13) => Direct3D.D3DXCreateTextureFromFileExA(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxDetectRethrow(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void IosBaseDestroy(std.ios_base* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void MutexDestroy(std._Mutex* p0);

	/// <summary>
	/// Copies p2 bytes and returns p0; the two ranges must not overlap, so CharCopy and the copy
	/// paths that use it only pass distinct buffers, while in-place shifts go through memmove.
	/// </summary>
	[DllImport("libc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DeleteArray(void* p0);

	/// <summary>
	/// Called by the string and debug-string routines when an offset lies past the current length.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void StringThrowOutOfRange(std._String_base* p0);

	[DllImport("libc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint strlen(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void IosBaseClear(std.ios_base* p0, int p1, bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe exception* ExceptionConstruct(exception* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ExceptionDestroy(exception* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool UncaughtException();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe exception* ExceptionConstruct(exception* p0, exception* p1);

	/// <summary>
	/// Unlike memcpy this handles overlapping ranges, which StringErase, StringInsert and the
	/// backward texture copy need because they shift data within one buffer.
	/// </summary>
	[DllImport("libc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Called when a requested string length would exceed StringMaxSize or reach StringNpos.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void StringThrowLengthError(std._String_base* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void IosBaseAddStd(std.ios_base* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void IosBaseInit(std.ios_base* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.locale* LocaleConstruct(std.locale* p0);

	/// <summary>
	/// A second allocation overload taking a debug heap tag, file name and line; it is extern and
	/// separate from the malloc-backed one above, so its blocks pair with the matching delete
	/// overload further down.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(uint p0, std._DebugHeapTag_t* p1, sbyte* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std._Mutex* MutexConstruct(std._Mutex* p0);

	/// <summary>
	/// StreambufLock and StreambufUnlock wrap this and MutexUnlock around the mutex embedded 4
	/// bytes into a streambuf.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void MutexLock(std._Mutex* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void MutexUnlock(std._Mutex* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* NewArrayDebug(uint p0, std._DebugHeapTag_t* p1, sbyte* p2, int p3);

	/// <summary>
	/// A second libc free binding alongside delete; DebugFree, LocaleFree and CtypeTidy call it
	/// under this name.
	/// </summary>
	[DllImport("libc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void free(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FacetRegister(std.locale.facet* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe bad_cast* BadCastConstruct(bad_cast* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.locale.facet* LocaleGetFacet(std.locale* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* p0, std._DebugHeapTag_t* p1, sbyte* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void LocinfoDestroy(std._Locinfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std._Locinfo* LocinfoConstruct(std._Locinfo* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _Ctypevec _Getctype();

	/// <summary>
	/// Takes the character as an int in the range 0..255; CtypeToLower widens through byte before
	/// calling so characters above 127 do not arrive negative.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int _Tolower(int p0, _Ctypevec* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int _Toupper(int p0, _Ctypevec* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint strcspn(sbyte* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* memchr(void* p0, int p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe lconv* localeconv();

	/// <summary>
	/// Fills with the low byte of p1; CharAssign and FireClear rely on that, so a value such as -1
	/// fills with 0xFF bytes.
	/// </summary>
	[DllImport("libc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* memset(void* p0, int p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _Cvtvec _Getcvt();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void NativeHelper1();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe uint SetDIBColorTable(HDC__* p0, uint p1, uint p2, tagRGBQUAD* p3) => Gdi.SetDIBColorTable(p0, p1, p2, p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe HBITMAP__* CreateDIBSection(HDC__* p0, tagBITMAPINFO* p1, uint p2, void** p3, void* p4, uint p5) => Gdi.CreateDIBSection(p0, p1, p2, p3, p4, p5);

	/// <summary>
	/// FireDraw uses this to stretch a clipped part of the fire buffer onto the target DC.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe int StretchBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, int p8, int p9, uint p10) => Gdi.StretchBlt(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe int DirectSoundCreate8(_GUID* p0, IDirectSound8** p1, IUnknown* p2) => DirectSound.DirectSoundCreate8(p0, p1, p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void OutputDebugStringA(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int fseek(_iobuf* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int fclose(_iobuf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int strcmp(sbyte* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CoInitialize(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void CoUninitialize();

	/// <summary>
	/// LoadBMP calls this with a null instance so p1 is taken as a file name rather than a
	/// resource.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* LoadImageA(HINSTANCE__* p0, sbyte* p1, uint p2, int p3, int p4, uint p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int TransparentBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, int p8, int p9, uint p10);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int AlphaBlend(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, int p8, int p9, _BLENDFUNCTION p10);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int InvalidateRect(HWND__* p0, tagRECT* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int lstrlenA(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int TextOutA(HDC__* p0, int p1, int p2, sbyte* p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Rectangle(HDC__* p0, int p1, int p2, int p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int IsWindow(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetObjectA(void* p0, int p1, void* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HBRUSH__* CreateSolidBrush(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void NativeHelper2();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void NativeHelper3();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int UpdateWindow(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe int ShowWindow(HWND__* p0, int p1) => Windows.ShowWindow(p0, p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HINSTANCE__* GetModuleHandleA(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe HWND__* CreateWindowExA(uint p0, sbyte* p1, sbyte* p2, uint p3, int p4, int p5, int p6, int p7, HWND__* p8, HMENU__* p9, HINSTANCE__* p10, void* p11) => Windows.CreateWindowExA(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe ushort RegisterClassExA(tagWNDCLASSEXA* p0) => Windows.RegisterClassExA(p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HICON__* LoadIconA(HINSTANCE__* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HICON__* LoadCursorA(HINSTANCE__* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static void PostQuitMessage(int p0) => Windows.PostQuitMessage(p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe int DispatchMessageA(tagMSG* p0) => Windows.DispatchMessageA(p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe int PeekMessageA(tagMSG* p0, HWND__* p1, uint p2, uint p3, uint p4) => Windows.PeekMessageA(p0, p1, p2, p3, p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe IDirect3D9* Direct3DCreate9(uint p0) => Direct3D.Direct3DCreate9(p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void NativeHelper4();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void NativeHelper5();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint _WinMainCRTStartup();

	/// <summary>
	/// Placement form: the size is ignored and the given address is returned unchanged, so nothing
	/// is allocated; ConstructEnemyNodePtr and ConstructBlockNodePtr use it to write a value into
	/// an existing slot.
	/// </summary>
	public static unsafe void* @new(uint __unnamed000, void* _Where)
	{
		void* result = _Where;
		return result;
	}

	/// <summary>
	/// Matching placement delete with an empty body, because placement new allocated nothing that
	/// needs returning.
	/// </summary>
	public static unsafe void delete(void* __unnamed000, void* __unnamed001)
	{
	}

	/// <summary>
	/// Copies exactly one byte and writes no terminator.
	/// </summary>
	public static unsafe void CharAssign(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Compares the signed byte values and returns through a 0/1 byte so the bool marshals as a
	/// single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool CharEq(sbyte* _Left, sbyte* _Right)
	{
		byte result = (byte)((*_Left == *_Right) ? 1 : 0);
		return result != 0;
	}

	/// <summary>
	/// Counts bytes up to the first zero, so _First must be zero-terminated; the terminator is not
	/// included in the result.
	/// </summary>
	public static unsafe uint CharLength(sbyte* _First)
	{
		uint result = strlen(_First);
		return result;
	}

	/// <summary>
	/// Returns the destination as memcpy does; the ranges must not overlap, so callers that shift
	/// text inside one buffer use CharMove instead.
	/// </summary>
	public static unsafe sbyte* CharCopy(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		void* result = memcpy(_First1, _First2, _Count);
		return (sbyte*)result;
	}

	/// <summary>
	/// Returns the destination; used where source and destination lie in the same buffer, e.g.
	/// closing a gap in StringErase or opening one in StringInsert.
	/// </summary>
	public static unsafe sbyte* CharMove(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		void* result = memmove(_First1, _First2, _Count);
		return (sbyte*)result;
	}

	/// <summary>
	/// Argument order differs from memset: the count comes before the character here, and memset
	/// receives pointer, character, count. The sbyte is widened to int, so -1 fills with 0xFF
	/// bytes.
	/// </summary>
	public static unsafe sbyte* CharAssign(sbyte* _First, uint _Count, sbyte _Ch)
	{
		void* result = memset(_First, _Ch, _Count);
		return (sbyte*)result;
	}

	/// <summary>
	/// Keeps only the low 8 bits of the int; for example 0x141 becomes 0x41.
	/// </summary>
	public static unsafe sbyte ToCharType(int* _Meta)
	{
		sbyte result = (sbyte)(*_Meta);
		return result;
	}

	/// <summary>
	/// Goes through byte so characters above 127 come out as 128..255 instead of negative, which
	/// keeps every real character distinct from the Eof value -1; for example the byte 0xFF yields
	/// 255.
	/// </summary>
	public static unsafe int ToIntType(sbyte* _Ch)
	{
		byte result = (byte)(*_Ch);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IntTypeEq(int* _Left, int* _Right)
	{
		byte result = (byte)((*_Left == *_Right) ? 1 : 0);
		return result != 0;
	}

	/// <summary>
	/// -1 is the end-of-stream marker that the streambuf stubs and StringbufUnderflow return, and
	/// it cannot collide with ToIntType results, which are 0..255.
	/// </summary>
	public static int Eof()
	{
		int result = -1;
		return result;
	}

	/// <summary>
	/// Returns any value other than Eof unchanged. For Eof itself it computes (Eof() == 0 ? 1 : 0),
	/// which is 0 because Eof is -1, so the result is never Eof: -1 maps to 0 and 65 stays 65.
	/// </summary>
	public static unsafe int NotEof(int* _Meta)
	{
		int result;
		if (*_Meta != Eof())
		{
			result = *_Meta;
		}
		else
		{
			result = ((Eof() == 0) ? 1 : 0);
		}
		return result;
	}

	/// <summary>
	/// Copy constructor for a type with no state: other is ignored and self is returned unchanged.
	/// </summary>
	[SpecialName]
	public static unsafe std.b* EmptyCopy(std.b* self, std.b* other)
	{
		return self;
	}

	/// <summary>
	/// The message string sits 12 bytes into the logic_error object; the returned pointer refers to
	/// that string's own storage, so it stays valid only while the string is not modified or
	/// destroyed.
	/// </summary>
	public static unsafe sbyte* LogicErrorWhat(std.logic_error* self)
	{
		sbyte* result = StringCStr((std.@string*)((byte*)self + 12));
		return result;
	}

	/// <summary>
	/// Copy-constructs by treating both debug-heap strings as the std.aj string type and delegating
	/// to DebugStringConstruct.
	/// </summary>
	[SpecialName]
	public static unsafe std._DebugHeapString* DebugHeapStringCopy(std._DebugHeapString* self, std._DebugHeapString* _Right)
	{
		DebugStringConstruct((std.aj*)self, (std.aj*)_Right);
		return self;
	}

	/// <summary>
	/// Delegates to TimevecAssign, so copying also empties _Right.
	/// </summary>
	[SpecialName]
	public static unsafe std._Timevec* TimevecCopy(std._Timevec* self, std._Timevec* _Right)
	{
		TimevecAssign(self, _Right);
		return self;
	}

	/// <summary>
	/// Moves rather than copies: the first int is taken from _Right and then zeroed there, so only
	/// one object holds the value afterwards and destroying the source cannot affect the new owner.
	/// </summary>
	public static unsafe std._Timevec* TimevecAssign(std._Timevec* self, std._Timevec* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)_Right = 0;
		std._Timevec* result = self;
		return result;
	}

	/// <summary>
	/// self is not used; the result is whatever localeconv reports for the C runtime's current
	/// locale.
	/// </summary>
	public static unsafe lconv* LocinfoGetLconv(std._Locinfo* self)
	{
		lconv* result = localeconv();
		return result;
	}

	/// <summary>
	/// A locale id is a single int stored in the first word of the object.
	/// </summary>
	[SpecialName]
	public static unsafe std.locale.id* LocaleIdConstruct(std.locale.id* self, uint _Val)
	{
		*(int*)self = (int)_Val;
		return self;
	}

	/// <summary>
	/// Shares the source's facet pointer (the first int) and increases its reference count, so
	/// every copy made here must later be passed to LocaleDestroy for the count to balance.
	/// </summary>
	[SpecialName]
	public static unsafe std.locale* LocaleConstruct(std.locale* self, std.locale* _Right)
	{
		*(int*)self = *(int*)_Right;
		FacetIncref(*(int*)self);
		return self;
	}

	/// <summary>
	/// A zero facet pointer means nothing is held. Otherwise the count is decreased and whatever
	/// FacetDecref returns goes to FacetDelete.
	/// </summary>
	public static unsafe void LocaleDestroy(std.locale* self)
	{
		if (*(int*)self != 0)
		{
			FacetDelete(FacetDecref(*(int*)self));
		}
	}

	/// <summary>
	/// The int at +20 decides how the table pointer at +16 is released: a positive value frees it
	/// with free, a negative one with DeleteArray, and zero leaves it alone, so the sign must match
	/// how the table was obtained.
	/// </summary>
	public static unsafe void CtypeTidy(std.ctype* self)
	{
		if (0 < *(int*)((byte*)self + 20))
		{
			free(*(void**)((byte*)self + 16));
		}
		else if (*(int*)((byte*)self + 20) < 0)
		{
			DeleteArray(*(void**)((byte*)self + 16));
		}
	}

	/// <summary>
	/// The conversion table lives 8 bytes into the ctype object; the byte cast keeps characters
	/// above 127 in 128..255 before _Tolower sees them.
	/// </summary>
	public static unsafe sbyte CtypeToLower(std.ctype* self, sbyte _Ch)
	{
		sbyte result = (sbyte)_Tolower((byte)_Ch, (_Ctypevec*)((byte*)self + 8));
		return result;
	}

	/// <summary>
	/// Converts each byte in place and returns _Last, because the loop leaves _First equal to it;
	/// an empty range returns at once.
	/// </summary>
	public static unsafe sbyte* CtypeToLower(std.ctype* self, sbyte* _First, sbyte* _Last)
	{
		for (; _First != _Last; _First++)
		{
			*_First = (sbyte)_Tolower((byte)(*_First), (_Ctypevec*)((byte*)self + 8));
		}
		sbyte* result = _First;
		return result;
	}

	/// <summary>
	/// Same as CtypeToLower but through _Toupper and the same table at +8.
	/// </summary>
	public static unsafe sbyte CtypeToUpper(std.ctype* self, sbyte _Ch)
	{
		sbyte result = (sbyte)_Toupper((byte)_Ch, (_Ctypevec*)((byte*)self + 8));
		return result;
	}

	/// <summary>
	/// In-place upper-casing over [_First, _Last); returns _Last.
	/// </summary>
	public static unsafe sbyte* CtypeToUpper(std.ctype* self, sbyte* _First, sbyte* _Last)
	{
		for (; _First != _Last; _First++)
		{
			*_First = (sbyte)_Toupper((byte)(*_First), (_Ctypevec*)((byte*)self + 8));
		}
		sbyte* result = _First;
		return result;
	}

	/// <summary>
	/// For a narrow character type widening is the identity, so the byte is returned as is.
	/// </summary>
	public static unsafe sbyte CtypeWiden(std.ctype* self, sbyte _Byte)
	{
		sbyte result = _Byte;
		return result;
	}

	/// <summary>
	/// The byte count is the pointer difference, so _Dest needs room for that many bytes and must
	/// not overlap the source; returns _Last to report that the whole range was consumed.
	/// </summary>
	public static unsafe sbyte* CtypeWiden(std.ctype* self, sbyte* _First, sbyte* _Last, sbyte* _Dest)
	{
		memcpy(_Dest, _First, (uint)((nint)_Last - (nint)_First));
		sbyte* result = _Last;
		return result;
	}

	/// <summary>
	/// Narrowing is the identity here; the default character is never needed because every byte
	/// maps to itself.
	/// </summary>
	public static unsafe sbyte CtypeNarrow(std.ctype* self, sbyte _Ch, sbyte unused)
	{
		sbyte result = _Ch;
		return result;
	}

	/// <summary>
	/// Byte-for-byte copy of [_First, _Last) into _Dest, like CtypeWiden; the default character is
	/// ignored.
	/// </summary>
	public static unsafe sbyte* CtypeNarrow(std.ctype* self, sbyte* _First, sbyte* _Last, sbyte unused, sbyte* _Dest)
	{
		memcpy(_Dest, _First, (uint)((nint)_Last - (nint)_First));
		sbyte* result = _Last;
		return result;
	}

	/// <summary>
	/// The stream state bits are the int at offset 8 of ios_base.
	/// </summary>
	public static unsafe int IosRdstate(std.ios_base* self)
	{
		int result = *(int*)((byte*)self + 8);
		return result;
	}

	/// <summary>
	/// True only when no state bit at all is set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IosGood(std.ios_base* self)
	{
		byte result = (byte)((IosRdstate(self) == 0) ? 1 : 0);
		return result != 0;
	}

	/// <summary>
	/// Tests the bits under mask 6 only: a state of 1 is neither good nor failed, while 2, 4 or 6
	/// count as failed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IosFail(std.ios_base* self)
	{
		int failed;
		if ((IosRdstate(self) & 6) == 0)
		{
			failed = 0;
		}
		else
		{
			failed = 1;
		}
		byte result = (byte)failed;
		return result != 0;
	}

	/// <summary>
	/// Format flags are the int at +16, precision at +20 and width at +24 of ios_base.
	/// </summary>
	public static unsafe int IosFlags(std.ios_base* self)
	{
		int result = *(int*)((byte*)self + 16);
		return result;
	}

	public static unsafe int IosPrecision(std.ios_base* self)
	{
		int result = *(int*)((byte*)self + 20);
		return result;
	}

	public static unsafe int IosWidth(std.ios_base* self)
	{
		int result = *(int*)((byte*)self + 24);
		return result;
	}

	/// <summary>
	/// Stores the new width and returns the previous one so callers can restore it.
	/// </summary>
	public static unsafe int IosWidth(std.ios_base* self, int _Newwidth)
	{
		int oldWidth = *(int*)((byte*)self + 24);
		*(int*)((byte*)self + 24) = _Newwidth;
		int result = oldWidth;
		return result;
	}

	/// <summary>
	/// Copy-constructs the caller-provided result from the locale pointer stored at +36, which
	/// raises the facet reference count; the caller owns result and must destroy it.
	/// </summary>
	public static unsafe std.locale* IosGetLoc(std.ios_base* self, std.locale* result)
	{
		LocaleConstruct(result, *(std.locale**)((byte*)self + 36));
		std.locale* locale = result;
		return locale;
	}

	/// <summary>
	/// The window handle is the first field of a Control.
	/// </summary>
	public static unsafe HWND__* GetHwnd(jlib.Control* self)
	{
		HWND__* result = *(HWND__**)self;
		return result;
	}

	/// <summary>
	/// Width and height are stored at +16 and +20 before the window is resized, so GetWidth and
	/// GetHeight report the new values even if the resize call fails.
	/// </summary>
	public static unsafe void SetSize(jlib.Control* self, int WIDTH, int HEIGHT)
	{
		*(int*)((byte*)self + 16) = WIDTH;
		*(int*)((byte*)self + 20) = HEIGHT;
		SetWindowPos(*(HWND__**)self, null, 0, 0, *(int*)((byte*)self + 16), *(int*)((byte*)self + 20), 6u);
	}

	/// <summary>
	/// Copies the 2-byte half-float value and returns self.
	/// </summary>
	[SpecialName]
	public static unsafe D3DXFLOAT16* Float16Copy(D3DXFLOAT16* self, D3DXFLOAT16* other)
	{
		*(ushort*)self = *(ushort*)other;
		return self;
	}

	/// <summary>
	/// Reads the grid row by row with 44-byte rows: 11 ints, columns 0..9 plus a border column at
	/// index 10. For x=3, y=2 it reads byte offset 2*44 + 3*4 = 100. There is no bounds check, so
	/// callers keep x within 0..10 and y within 0..20, where x=10 or y=20 reads the border that
	/// MapConstruct writes.
	/// </summary>
	public static unsafe int MapGet(C_map* map, int x, int y)
	{
		int result = *(int*)((byte*)map + y * 44 + x * 4);
		return result;
	}

	/// <summary>
	/// Deleting-destructor pattern: ThrowDestroy runs in every case, the memory is freed only when
	/// bit 0 of flags is set, and self is returned in both cases.
	/// </summary>
	public static unsafe void* ThrowDelete(Throw* self, uint flags)
	{
		ThrowDestroy(self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		Throw* result = self;
		return result;
	}

	/// <summary>
	/// self points 76 bytes before the part being destroyed; the stringstream part is torn down
	/// first and then the ios base at that same address, in that order.
	/// </summary>
	public static unsafe void StringStreamVbaseDestroy(std.stringstream* self)
	{
		StringStreamDestroy((std.stringstream*)((byte*)self + 76));
		IosDestroy((std.ios*)((byte*)self + 76));
	}

	/// <summary>
	/// Same deleting pattern as ThrowDelete: destroy, free only when bit 0 of flags is set, return
	/// self.
	/// </summary>
	public static unsafe void* SoundBufferDelete(SoundBuffer* self, uint flags)
	{
		SoundBufferDestroy(self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		SoundBuffer* result = self;
		return result;
	}

	/// <summary>
	/// Runs the derived MyFrameDestroy before the base DxFrameDestroy, the reverse of construction
	/// order, then frees the memory when bit 0 of flags is set.
	/// </summary>
	public static unsafe void* MyFrameDelete(MyFrame* self, uint flags)
	{
		MyFrameDestroy(self);
		DxFrameDestroy((jlib.DxFrame*)self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		MyFrame* result = self;
		return result;
	}

	/// <summary>
	/// Tidying with _Built true and size 0 releases any heap block and leaves an empty string in
	/// the inline buffer.
	/// </summary>
	public static unsafe void StringDestroy(std.@string* self)
	{
		StringTidy(self, true, 0u);
	}

	public static unsafe std.@string* StringAssignOp(std.@string* self, std.@string* _Right)
	{
		std.@string* result = StringAssign(self, _Right);
		return result;
	}

	public static unsafe std.@string* StringAssignOp(std.@string* self, sbyte* _Ptr)
	{
		std.@string* result = StringAssign(self, _Ptr);
		return result;
	}

	/// <summary>
	/// Returns the heap block or the inline buffer depending on capacity; the pointer is only valid
	/// until the string is next changed.
	/// </summary>
	public static unsafe sbyte* StringCStr(std.@string* self)
	{
		sbyte* result = StringConstPtr(self);
		return result;
	}

	public static unsafe sbyte* StringData(std.@string* self)
	{
		sbyte* result = StringCStr(self);
		return result;
	}

	/// <summary>
	/// The length is the uint at +20; capacity is at +24 and the text or heap pointer starts at +4.
	/// </summary>
	public static unsafe uint StringSize(std.@string* self)
	{
		uint result = *(uint*)((byte*)self + 20);
		return result;
	}

	/// <summary>
	/// Releases any heap block of the debug-heap string and leaves it empty.
	/// </summary>
	public static unsafe void DebugStringDestroy(std.aj* self)
	{
		DebugStringTidy(self, true, 0u);
	}

	/// <summary>
	/// A state of zero is ignored; otherwise the new bits are ORed into the current state and
	/// passed on with _Except, so bits are only ever added here, never removed.
	/// </summary>
	public static unsafe void IosSetstate(std.ios* self, int _State, [MarshalAs(UnmanagedType.U1)] bool _Except)
	{
		if (_State != 0)
		{
			IosClear(self, IosRdstate((std.ios_base*)self) | _State, _Except);
		}
	}

	/// <summary>
	/// The attached stream buffer pointer is stored at +40 of the ios object.
	/// </summary>
	public static unsafe std.streambuf* IosRdbuf(std.ios* self)
	{
		std.streambuf* result = *(std.streambuf**)((byte*)self + 40);
		return result;
	}

	/// <summary>
	/// Default overflow: the base buffer has nowhere to write, so it reports Eof for every
	/// character.
	/// </summary>
	public static unsafe int StreambufOverflow(std.streambuf* self, int unused)
	{
		int result = Eof();
		return result;
	}

	/// <summary>
	/// Default put-back: nothing can be put back, so Eof is returned.
	/// </summary>
	public static unsafe int StreambufPbackfail(std.streambuf* self, int unused)
	{
		int result = Eof();
		return result;
	}

	/// <summary>
	/// Reports 0 characters known to be available without blocking.
	/// </summary>
	public static unsafe int StreambufShowmanyc(std.streambuf* self)
	{
		int result = 0;
		return result;
	}

	/// <summary>
	/// Default underflow: the base buffer holds no input, so Eof is returned.
	/// </summary>
	public static unsafe int StreambufUnderflow(std.streambuf* self)
	{
		int result = Eof();
		return result;
	}

	/// <summary>
	/// Positioning is not supported by the base buffer, so result is built from _BADOFF for every
	/// request.
	/// </summary>
	public static unsafe std.streampos* StreambufSeekoff(std.streambuf* self, std.streampos* result, int unused1, int unused2, int unused3)
	{
		StreamposConstruct(result, _BADOFF);
		std.streampos* position = result;
		return position;
	}

	/// <summary>
	/// Absolute positioning is likewise unsupported and always yields _BADOFF.
	/// </summary>
	public static unsafe std.streampos* StreambufSeekpos(std.streambuf* self, std.streampos* result, std.streampos unused1, int unused2)
	{
		StreamposConstruct(result, _BADOFF);
		std.streampos* position = result;
		return position;
	}

	/// <summary>
	/// The supplied buffer is ignored; self is returned.
	/// </summary>
	public static unsafe std.streambuf* StreambufSetbuf(std.streambuf* self, sbyte* unused1, int unused2)
	{
		std.streambuf* result = self;
		return result;
	}

	/// <summary>
	/// Nothing is buffered at this level, so syncing succeeds with 0.
	/// </summary>
	public static unsafe int StreambufSync(std.streambuf* self)
	{
		int result = 0;
		return result;
	}

	/// <summary>
	/// Empty body: the base buffer keeps no locale-dependent state.
	/// </summary>
	public static unsafe void StreambufImbue(std.streambuf* self, std.locale* unused)
	{
	}

	public static unsafe void TextureVectorDestroy(std.at* self)
	{
		TextureVectorTidy(self);
	}

	/// <summary>
	/// Vector layout: first at +4, last at +8, end of storage at +12, all stored as 32-bit ints; a
	/// zero first means no storage. Elements are 4-byte pointers, so size is (last - first)
	/// &gt;&gt; 2; with first 0x1000 and last 0x1010 the size is 4.
	/// </summary>
	public static unsafe uint TextureVectorSize(std.at* self)
	{
		int count;
		if (*(int*)((byte*)self + 4) == 0)
		{
			count = 0;
		}
		else
		{
			count = *(int*)((byte*)self + 8) - *(int*)((byte*)self + 4) >> 2;
		}
		return (uint)count;
	}

	/// <summary>
	/// Clear goes through Tidy, so it frees the storage as well: capacity drops to zero, not just
	/// the size.
	/// </summary>
	public static unsafe void TextureVectorClear(std.at* self)
	{
		TextureVectorTidy(self);
	}

	public static unsafe void EnemyListDestroy(std.r* self)
	{
		EnemyListTidy(self);
	}

	/// <summary>
	/// The list is circular with a sentinel head node whose pointer sits at +4; begin is the head's
	/// next node, which for an empty list is the head itself, so begin equals end.
	/// </summary>
	public static unsafe std.r.iterator* EnemyListBegin(std.r* self, std.r.iterator* result)
	{
		EnemyIterConstruct(result, *EnemyNodeNext(*(std.av._Node**)((byte*)self + 4)));
		std.r.iterator* iterator = result;
		return iterator;
	}

	/// <summary>
	/// The element count is kept at +8 and updated by the list operations rather than counted by
	/// walking.
	/// </summary>
	public static unsafe uint EnemyListSize(std.r* self)
	{
		uint result = *(uint*)((byte*)self + 8);
		return result;
	}

	/// <summary>
	/// The chain is detached first: the head's next and prev are pointed back at the head and the
	/// count is set to 0. Then the old nodes are walked from the first one until the walk returns
	/// to the head; each next pointer is read before its node is destroyed and freed, since the
	/// node's memory is gone afterwards.
	/// </summary>
	public static unsafe void EnemyListClear(std.r* self)
	{
		std.av._Node* node = *EnemyNodeNext(*(std.av._Node**)((byte*)self + 4));
		*EnemyNodeNext(*(std.av._Node**)((byte*)self + 4)) = *(std.av._Node**)((byte*)self + 4);
		*EnemyNodePrev(*(std.av._Node**)((byte*)self + 4)) = *(std.av._Node**)((byte*)self + 4);
		*(int*)((byte*)self + 8) = 0;
		while (node != *(std.av._Node**)((byte*)self + 4))
		{
			std.av._Node* next = *EnemyNodeNext(node);
			EnemyNodeDestroy((std.bf*)self, node);
			EnemyNodeDeallocate((std.bf*)self, node, 1u);
			node = next;
		}
	}

	/// <summary>
	/// Same structure as the enemy list, but for BLOCK nodes.
	/// </summary>
	public static unsafe void BlockListDestroy(std.s* self)
	{
		BlockListTidy(self);
	}

	/// <summary>
	/// Begin is the sentinel head's next node; for an empty list that is the head itself, the same
	/// as end.
	/// </summary>
	public static unsafe std.s.iterator* BlockListBegin(std.s* self, std.s.iterator* result)
	{
		BlockIterConstruct(result, *BlockNodeNext(*(std.ax._Node**)((byte*)self + 4)));
		std.s.iterator* iterator = result;
		return iterator;
	}

	public static unsafe uint BlockListSize(std.s* self)
	{
		uint result = *(uint*)((byte*)self + 8);
		return result;
	}

	/// <summary>
	/// Same detach-then-free order as EnemyListClear: the head is relinked to itself and the count
	/// zeroed before the detached nodes are freed one by one, each next pointer read before its
	/// node is released.
	/// </summary>
	public static unsafe void BlockListClear(std.s* self)
	{
		std.ax._Node* node = *BlockNodeNext(*(std.ax._Node**)((byte*)self + 4));
		*BlockNodeNext(*(std.ax._Node**)((byte*)self + 4)) = *(std.ax._Node**)((byte*)self + 4);
		*BlockNodePrev(*(std.ax._Node**)((byte*)self + 4)) = *(std.ax._Node**)((byte*)self + 4);
		*(int*)((byte*)self + 8) = 0;
		while (node != *(std.ax._Node**)((byte*)self + 4))
		{
			std.ax._Node* next = *BlockNodeNext(node);
			BlockNodeDestroy((std.bh*)self, node);
			BlockNodeDeallocate((std.bh*)self, node, 1u);
			node = next;
		}
	}

	/// <summary>
	/// A default-constructed iterator holds a null node pointer and must be assigned before use.
	/// </summary>
	[SpecialName]
	public static unsafe std.r.iterator* EnemyIterConstruct(std.r.iterator* self)
	{
		EnemyConstIterConstruct((std.r.const_iterator*)self);
		return self;
	}

	/// <summary>
	/// Returns a pointer to the Enemy value stored inside the current node.
	/// </summary>
	public static unsafe Enemy* EnemyIterArrow(std.r.iterator* self)
	{
		Enemy* result = EnemyIterDeref(self);
		return result;
	}

	[SpecialName]
	public static unsafe std.s.iterator* BlockIterConstruct(std.s.iterator* self)
	{
		BlockConstIterConstruct((std.s.const_iterator*)self);
		return self;
	}

	public static unsafe BLOCK* BlockIterArrow(std.s.iterator* self)
	{
		BLOCK* result = BlockIterDeref(self);
		return result;
	}

	/// <summary>
	/// Destroys the live OBJ range and frees the storage through ObjVectorTidy.
	/// </summary>
	public static unsafe void ObjVectorDestroy(std.az* self)
	{
		ObjVectorTidy(self);
	}

	/// <summary>
	/// OBJ elements are 44 bytes, so the byte span is divided by 44: a span of 132 bytes holds 3
	/// elements.
	/// </summary>
	public static unsafe uint ObjVectorSize(std.az* self)
	{
		int count;
		if (*(int*)((byte*)self + 4) == 0)
		{
			count = 0;
		}
		else
		{
			count = (*(int*)((byte*)self + 8) - *(int*)((byte*)self + 4)) / 44;
		}
		return (uint)count;
	}

	/// <summary>
	/// Like TextureVectorClear, this frees the storage rather than just setting the size to zero.
	/// </summary>
	public static unsafe void ObjVectorClear(std.az* self)
	{
		ObjVectorTidy(self);
	}

	/// <summary>
	/// The string buffer sits 4 bytes into the stringstream; result receives a new string that the
	/// caller must destroy.
	/// </summary>
	public static unsafe std.@string* StringStreamStr(std.stringstream* self, std.@string* result)
	{
		StringbufStr((std.stringbuf*)((byte*)self + 4), result);
		std.@string* text = result;
		return text;
	}

	/// <summary>
	/// Three outcomes. A character still in the get area is returned without moving the get
	/// pointer. When the get area is used up but writing has gone past it, the get end is stretched
	/// to the high-water mark at +60 so newly written characters become readable. Otherwise Eof is
	/// returned, including when bit 4 of the mode word at +64 blocks reading or there is no put
	/// area.
	/// </summary>
	public static unsafe int StringbufUnderflow(std.stringbuf* self)
	{
		std.streambuf* buffer = (std.streambuf*)self;
		int result;
		if (StreambufGptr(buffer) == null)
		{
			result = Eof();
		}
		else if ((nuint)StreambufGptr(buffer) < (nuint)StreambufEgptr(buffer))
		{
			result = ToIntType(StreambufGptr(buffer));
		}
		else if ((*(int*)((byte*)self + 64) & 4) != 0 || StreambufPptr(buffer) == null || ((nuint)StreambufPptr(buffer) <= (nuint)StreambufGptr(buffer) && !((uint)(*(int*)((byte*)self + 60)) > (nuint)StreambufGptr(buffer))))
		{
			result = Eof();
		}
		else
		{
			// Raise the high-water mark to pptr if writing has gone beyond it, so the mark covers
			// everything written before it becomes the new get end.
			if (!((uint)(*(int*)((byte*)self + 60)) >= (nuint)StreambufPptr(buffer)))
			{
				*(int*)((byte*)self + 60) = (int)((nint)StreambufPptr(buffer));
			}
			StreambufSetg(buffer, StreambufEback(buffer), StreambufGptr(buffer), (sbyte*)(*(int*)((byte*)self + 60)));
			result = ToIntType(StreambufGptr(buffer));
		}
		return result;
	}

	/// <summary>
	/// _Which bit 1 moves the get pointer and bit 2 the put pointer; _Way 0 counts from eback, 1
	/// from the current pointer, 2 from the high-water mark. For eback 1000, mark 1010, way 2 and
	/// _Off -3 the target is 7, which lies within 0..10, so gptr moves to 1007.
	/// </summary>
	public static unsafe std.streampos* StringbufSeekoff(std.stringbuf* self, std.streampos* result, int _Off, int _Way, int _Which)
	{
		std.streambuf* buffer = (std.streambuf*)self;
		// Bring the high-water mark up to pptr first, so end-relative seeks and the range check
		// include characters written but not yet read.
		if (StreambufPptr(buffer) != null && !((uint)(*(int*)((byte*)self + 60)) >= (nuint)StreambufPptr(buffer)))
		{
			*(int*)((byte*)self + 60) = (int)((nint)StreambufPptr(buffer));
		}
		if ((_Which & 1) != 0 && StreambufGptr(buffer) != null)
		{
			if (_Way == 2)
			{
				_Off += (int)(*(int*)((byte*)self + 60) - (nint)StreambufEback(buffer));
			}
			else if (_Way == 1 && (_Which & 2) == 0)
			{
				_Off += (int)((nint)StreambufGptr(buffer) - (nint)StreambufEback(buffer));
			}
			else if (_Way != 0)
			{
				_Off = _BADOFF;
			}
			// The valid range is 0 through the written length (mark minus eback); anything outside
			// it yields _BADOFF and leaves the pointers where they were.
			if (0 <= _Off && !(_Off > *(int*)((byte*)self + 60) - (nint)StreambufEback(buffer)))
			{
				// Bumping by (eback - gptr + off) lands gptr exactly at eback + off.
				StreambufGbump(buffer, (int)((nint)StreambufEback(buffer) - (nint)StreambufGptr(buffer) + _Off));
				if ((_Which & 2) != 0 && StreambufPptr(buffer) != null)
				{
					// When both areas are repositioned the put pointer follows the new get
					// position, keeping pbase and epptr unchanged.
					StreambufSetp(buffer, StreambufPbase(buffer), StreambufGptr(buffer), StreambufEpptr(buffer));
				}
			}
			else
			{
				_Off = _BADOFF;
			}
		}
		else if ((_Which & 2) != 0 && StreambufPptr(buffer) != null)
		{
			if (_Way == 2)
			{
				_Off += (int)(*(int*)((byte*)self + 60) - (nint)StreambufEback(buffer));
			}
			else if (_Way == 1)
			{
				_Off += (int)((nint)StreambufPptr(buffer) - (nint)StreambufEback(buffer));
			}
			else if (_Way != 0)
			{
				_Off = _BADOFF;
			}
			if (0 <= _Off && !(_Off > *(int*)((byte*)self + 60) - (nint)StreambufEback(buffer)))
			{
				// Moves pptr to eback + off; the offset is counted from eback, not from pbase.
				StreambufPbump(buffer, (int)((nint)StreambufEback(buffer) - (nint)StreambufPptr(buffer) + _Off));
			}
			else
			{
				_Off = _BADOFF;
			}
		}
		else
		{
			_Off = _BADOFF;
		}
		StreamposConstruct(result, _Off);
		std.streampos* position = result;
		return position;
	}

	/// <summary>
	/// The debug allocator has no state, so copying only forwards to AllocatorConstruct.
	/// </summary>
	[SpecialName]
	public static unsafe std.ai* DebugAllocatorCopy(std.ai* self, std.ai* other)
	{
		AllocatorConstruct((std.ah*)self, (std.ah*)other);
		return self;
	}

	/// <summary>
	/// self points 4 bytes before the ostream part; the stream is destroyed before its ios base, in
	/// that order.
	/// </summary>
	public static unsafe void OstreamVbaseDestroy(std.ostream* self)
	{
		OstreamDestroy((std.ostream*)((byte*)self + 4));
		IosDestroy((std.ios*)((byte*)self + 4));
	}

	/// <summary>
	/// Passing StringNpos as the count copies all of _Right after the count is clamped.
	/// </summary>
	public static unsafe std.@string* StringAssign(std.@string* self, std.@string* _Right)
	{
		std.@string* result = StringAssign(self, _Right, 0u, StringNpos);
		return result;
	}

	/// <summary>
	/// Throws when _Roff is past _Right's end; the count is then clamped to what remains, e.g.
	/// length 10, _Roff 4, _Count 100 copies 6. Self-assignment erases the tail and then the head
	/// instead of copying, because source and destination are the same characters. A count of 0
	/// makes StringGrow empty the string and return false.
	/// </summary>
	public static unsafe std.@string* StringAssign(std.@string* self, std.@string* _Right, uint _Roff, uint _Count)
	{
		if (StringSize(_Right) < _Roff)
		{
			StringThrowOutOfRange((std._String_base*)self);
		}
		uint count = StringSize(_Right) - _Roff;
		if (_Count < count)
		{
			count = _Count;
		}
		if ((nint)self == (nint)_Right)
		{
			StringErase(self, _Roff + count, StringNpos);
			StringErase(self, 0u, _Roff);
		}
		else if (StringGrow(self, count, false))
		{
			CharCopy(StringPtr(self), StringConstPtr(_Right) + _Roff, count);
			StringEos(self, count);
		}
		std.@string* result = self;
		return result;
	}

	/// <summary>
	/// The length comes from strlen, so _Ptr must be zero-terminated.
	/// </summary>
	public static unsafe std.@string* StringAssign(std.@string* self, sbyte* _Ptr)
	{
		std.@string* result = StringAssign(self, _Ptr, CharLength(_Ptr));
		return result;
	}

	/// <summary>
	/// Capacity at +24 of 16 or more means the text is in a heap block whose pointer sits at +4;
	/// below that it lives inline in the 16 bytes from +4. When a heap block is released, the first
	/// _Newsize characters are copied into the inline area, which overwrites the pointer slot, so
	/// heapPtr is read first and _Newsize must fit in 15 characters. The block is freed with
	/// capacity + 1 for the terminator, then capacity is reset to 15 and the length set to
	/// _Newsize.
	/// </summary>
	public static unsafe void StringTidy(std.@string* self, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize)
	{
		if (!_Built)
		{
		}
		else if (16u <= (uint)(*(int*)((byte*)self + 24)))
		{
			sbyte* heapPtr = *(sbyte**)((byte*)self + 4);
			if (0u < _Newsize)
			{
				CharCopy((sbyte*)((byte*)self + 4), heapPtr, _Newsize);
			}
			CharAllocatorDeallocate((std.ah*)self, heapPtr, (uint)(*(int*)((byte*)self + 24) + 1));
		}
		*(int*)((byte*)self + 24) = 15;
		StringEos(self, _Newsize);
	}

	/// <summary>
	/// Picks the heap block or the inline buffer using the same capacity test as StringTidy.
	/// </summary>
	public static unsafe sbyte* StringConstPtr(std.@string* self)
	{
		sbyte* result;
		if (16u <= (uint)(*(int*)((byte*)self + 24)))
		{
			result = *(sbyte**)((byte*)self + 4);
		}
		else
		{
			result = (sbyte*)((byte*)self + 4);
		}
		return result;
	}

	/// <summary>
	/// Only the allocator part needs setting up, and the allocator holds no state.
	/// </summary>
	[SpecialName]
	public static unsafe std.bb* StringValConstruct(std.bb* self, std.ah* _Al)
	{
		AllocatorConstruct((std.ah*)self, _Al);
		return self;
	}

	/// <summary>
	/// The character allocator has no state, so construction returns self unchanged.
	/// </summary>
	[SpecialName]
	public static unsafe std.ah* AllocatorConstruct(std.ah* self)
	{
		return self;
	}

	[SpecialName]
	public static unsafe std.ah* AllocatorConstruct(std.ah* self, std.ah* other)
	{
		return self;
	}

	/// <summary>
	/// The size is ignored because free does not need it; _Ptr must come from
	/// CharAllocatorAllocate.
	/// </summary>
	public static unsafe void CharAllocatorDeallocate(std.ah* self, sbyte* _Ptr, uint unused)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// One byte per character from the malloc-backed allocator, with no room added for a
	/// terminator; callers pass capacity + 1 themselves.
	/// </summary>
	public static unsafe sbyte* CharAllocatorAllocate(std.ah* self, uint _Count)
	{
		sbyte* result = AllocateChars(_Count, null);
		return result;
	}

	/// <summary>
	/// Same steps as the four-argument StringAssign for the debug-heap string: range check, clamped
	/// count, in-place erase for self-assignment, otherwise grow and copy.
	/// </summary>
	public static unsafe std.aj* DebugStringAssign(std.aj* self, std.aj* _Right, uint _Roff, uint _Count)
	{
		if (DebugStringSize(_Right) < _Roff)
		{
			StringThrowOutOfRange((std._String_base*)self);
		}
		uint count = DebugStringSize(_Right) - _Roff;
		if (_Count < count)
		{
			count = _Count;
		}
		if ((nint)self == (nint)_Right)
		{
			DebugStringErase(self, _Roff + count, DebugStringNpos);
			DebugStringErase(self, 0u, _Roff);
		}
		else if (DebugStringGrow(self, count, false))
		{
			CharCopy(DebugStringPtr(self), DebugStringConstPtr(_Right) + _Roff, count);
			DebugStringEos(self, count);
		}
		std.aj* result = self;
		return result;
	}

	/// <summary>
	/// Same inline-versus-heap logic as StringTidy, releasing through DebugCharDeallocate instead
	/// of the plain character allocator.
	/// </summary>
	public static unsafe void DebugStringTidy(std.aj* self, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize)
	{
		if (!_Built)
		{
		}
		else if (16u <= (uint)(*(int*)((byte*)self + 24)))
		{
			sbyte* heapPtr = *(sbyte**)((byte*)self + 4);
			if (0u < _Newsize)
			{
				CharCopy((sbyte*)((byte*)self + 4), heapPtr, _Newsize);
			}
			DebugCharDeallocate((std.ai*)self, heapPtr, (uint)(*(int*)((byte*)self + 24) + 1));
		}
		*(int*)((byte*)self + 24) = 15;
		DebugStringEos(self, _Newsize);
	}

	public static unsafe sbyte* DebugStringConstPtr(std.aj* self)
	{
		sbyte* result;
		if (16u <= (uint)(*(int*)((byte*)self + 24)))
		{
			result = *(sbyte**)((byte*)self + 4);
		}
		else
		{
			result = (sbyte*)((byte*)self + 4);
		}
		return result;
	}

	/// <summary>
	/// The debug string value holds only a stateless allocator, which DebugAllocatorCopy copies.
	/// </summary>
	[SpecialName]
	public static unsafe std.bc* DebugStringValConstruct(std.bc* self, std.ai* _Al)
	{
		DebugAllocatorCopy((std.ai*)self, _Al);
		return self;
	}

	/// <summary>
	/// With no stream buffer attached (+40 is 0), bit 4 is forced on, so a stream without a buffer
	/// never clears to good; for example clear(0) on such a stream stores 4.
	/// </summary>
	public static unsafe void IosClear(std.ios* self, int _State, [MarshalAs(UnmanagedType.U1)] bool _Except)
	{
		int state;
		if (*(int*)((byte*)self + 40) == 0)
		{
			state = _State | 4;
		}
		else
		{
			state = _State;
		}
		IosBaseClear((std.ios_base*)self, state, _Except);
	}

	/// <summary>
	/// The fill character is the byte at +48, set to the widened space by IosInit.
	/// </summary>
	public static unsafe sbyte IosFill(std.ios* self)
	{
		sbyte result = *(sbyte*)((byte*)self + 48);
		return result;
	}

	/// <summary>
	/// The streambuf's mutex sits 4 bytes into the object; this must pair with an earlier
	/// StreambufLock.
	/// </summary>
	public static unsafe void StreambufUnlock(std.streambuf* self)
	{
		MutexUnlock((std._Mutex*)((byte*)self + 4));
	}

	/// <summary>
	/// Capacity counts 4-byte slots from first to end of storage; an unallocated vector reports 0.
	/// </summary>
	public static unsafe uint TextureVectorCapacity(std.at* self)
	{
		int count;
		if (*(int*)((byte*)self + 4) == 0)
		{
			count = 0;
		}
		else
		{
			count = *(int*)((byte*)self + 12) - *(int*)((byte*)self + 4) >> 2;
		}
		return (uint)count;
	}

	/// <summary>
	/// Wraps the raw first pointer in an iterator.
	/// </summary>
	public static unsafe std.at.iterator* TextureVectorBegin(std.at* self, std.at.iterator* result)
	{
		TextureIterConstruct(result, *(IDirect3DTexture9***)((byte*)self + 4));
		std.at.iterator* iterator = result;
		return iterator;
	}

	/// <summary>
	/// Wraps the last pointer, one past the final element.
	/// </summary>
	public static unsafe std.at.iterator* TextureVectorEnd(std.at* self, std.at.iterator* result)
	{
		TextureIterConstruct(result, *(IDirect3DTexture9***)((byte*)self + 8));
		std.at.iterator* iterator = result;
		return iterator;
	}

	/// <summary>
	/// All three pointers are cleared first, so a capacity of 0 leaves the vector empty and returns
	/// false. A request above the maximum goes to TextureVectorThrowLengthError; otherwise
	/// _Capacity 4-byte slots are allocated, last stays at first (size 0) and end is set to first +
	/// 4 * _Capacity, e.g. capacity 8 gives end = first + 32.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool TextureVectorBuy(std.at* self, uint _Capacity)
	{
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		int bought;
		if (_Capacity == 0)
		{
			bought = 0;
		}
		else
		{
			if (TextureVectorMaxSize(self) < _Capacity)
			{
				TextureVectorThrowLengthError(self);
			}
			else
			{
				*(IDirect3DTexture9***)((byte*)self + 4) = TextureAllocate((std.ar*)self, _Capacity);
				*(int*)((byte*)self + 8) = *(int*)((byte*)self + 4);
				*(int*)((byte*)self + 12) = *(int*)((byte*)self + 4) + (int)_Capacity * 4;
			}
			bought = 1;
		}
		return bought != 0;
	}

	/// <summary>
	/// Destroys the live range, frees the whole capacity, then zeroes all three pointers, so a
	/// later Tidy finds first at 0 and only re-zeroes.
	/// </summary>
	public static unsafe void TextureVectorTidy(std.at* self)
	{
		if (*(int*)((byte*)self + 4) != 0)
		{
			TextureVectorDestroyRange(self, *(IDirect3DTexture9***)((byte*)self + 4), *(IDirect3DTexture9***)((byte*)self + 8));
			TextureDeallocate((std.ar*)self, *(IDirect3DTexture9***)((byte*)self + 4), (uint)(*(int*)((byte*)self + 12) - *(int*)((byte*)self + 4) >> 2));
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Fills _Count uninitialised slots with *_Val and returns the slot just past the last one
	/// written.
	/// </summary>
	public static unsafe IDirect3DTexture9** TextureVectorUfill(std.at* self, IDirect3DTexture9** _Ptr, uint _Count, IDirect3DTexture9** _Val)
	{
		UninitializedFillTextures(_Ptr, _Count, _Val, (std.ar*)self);
		IDirect3DTexture9** result = (IDirect3DTexture9**)((byte*)_Ptr + _Count * 4u);
		return result;
	}

	/// <summary>
	/// The vector value holds only a stateless allocator.
	/// </summary>
	[SpecialName]
	public static unsafe std.bd* TextureVectorValConstruct(std.bd* self, std.ar* _Al)
	{
		TextureAllocatorConstruct((std.ar*)self, _Al);
		return self;
	}

	[SpecialName]
	public static unsafe std.ar* TextureAllocatorConstruct(std.ar* self)
	{
		return self;
	}

	/// <summary>
	/// Node layout: next pointer at +0, prev pointer at +4, stored value from +8.
	/// </summary>
	public static unsafe std.av._Node** EnemyNodeNext(std.av._Node* _Pnode)
	{
		std.av._Node** result = (std.av._Node**)_Pnode;
		return result;
	}

	/// <summary>
	/// The prev link is the second pointer-sized field of a node.
	/// </summary>
	public static unsafe std.av._Node** EnemyNodePrev(std.av._Node* _Pnode)
	{
		std.av._Node** result = (std.av._Node**)((byte*)_Pnode + 4);
		return result;
	}

	/// <summary>
	/// End is the sentinel head itself.
	/// </summary>
	public static unsafe std.r.iterator* EnemyListEnd(std.r* self, std.r.iterator* result)
	{
		EnemyIterConstruct(result, *(std.av._Node**)((byte*)self + 4));
		std.r.iterator* iterator = result;
		return iterator;
	}

	/// <summary>
	/// Clears every element, runs the (empty) destructors on the head's two link fields, frees the
	/// sentinel head and zeroes the head pointer, so the list needs a new head before it can be
	/// used again. The self + 1 address passed as an allocator is never read, since those helpers
	/// ignore it.
	/// </summary>
	public static unsafe void EnemyListTidy(std.r* self)
	{
		EnemyListClear(self);
		EnemyNodePtrDestroy((std.bs*)((byte*)self + 1), EnemyNodeNext(*(std.av._Node**)((byte*)self + 4)));
		EnemyNodePtrDestroy((std.bs*)((byte*)self + 1), EnemyNodePrev(*(std.av._Node**)((byte*)self + 4)));
		EnemyNodeDeallocate((std.bf*)self, *(std.av._Node**)((byte*)self + 4), 1u);
		*(int*)((byte*)self + 4) = 0;
	}

	[SpecialName]
	public static unsafe std.au* EnemyAllocatorConstruct(std.au* self)
	{
		return self;
	}

	/// <summary>
	/// The count is ignored; one node goes back through the free-backed delete.
	/// </summary>
	public static unsafe void EnemyNodeDeallocate(std.bf* self, std.av._Node* _Ptr, uint unused)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// DestroyEnemyNode has an empty body, so no cleanup runs for the Enemy value inside the node.
	/// </summary>
	public static unsafe void EnemyNodeDestroy(std.bf* self, std.av._Node* _Ptr)
	{
		DestroyEnemyNode(_Ptr);
	}

	/// <summary>
	/// Same node layout as the enemy list: next at +0, prev at +4, value at +8.
	/// </summary>
	public static unsafe std.ax._Node** BlockNodeNext(std.ax._Node* _Pnode)
	{
		std.ax._Node** result = (std.ax._Node**)_Pnode;
		return result;
	}

	public static unsafe std.ax._Node** BlockNodePrev(std.ax._Node* _Pnode)
	{
		std.ax._Node** result = (std.ax._Node**)((byte*)_Pnode + 4);
		return result;
	}

	public static unsafe std.s.iterator* BlockListEnd(std.s* self, std.s.iterator* result)
	{
		BlockIterConstruct(result, *(std.ax._Node**)((byte*)self + 4));
		std.s.iterator* iterator = result;
		return iterator;
	}

	/// <summary>
	/// Same teardown order as EnemyListTidy: elements, link fields, then the sentinel head, leaving
	/// a zero head pointer.
	/// </summary>
	public static unsafe void BlockListTidy(std.s* self)
	{
		BlockListClear(self);
		BlockNodePtrDestroy((std.bu*)((byte*)self + 1), BlockNodeNext(*(std.ax._Node**)((byte*)self + 4)));
		BlockNodePtrDestroy((std.bu*)((byte*)self + 1), BlockNodePrev(*(std.ax._Node**)((byte*)self + 4)));
		BlockNodeDeallocate((std.bh*)self, *(std.ax._Node**)((byte*)self + 4), 1u);
		*(int*)((byte*)self + 4) = 0;
	}

	[SpecialName]
	public static unsafe std.aw* BlockAllocatorConstruct(std.aw* self)
	{
		return self;
	}

	/// <summary>
	/// Frees one node; the count argument is ignored.
	/// </summary>
	public static unsafe void BlockNodeDeallocate(std.bh* self, std.ax._Node* _Ptr, uint unused)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// DestroyBlockNode has an empty body, so BLOCK values are not cleaned up.
	/// </summary>
	public static unsafe void BlockNodeDestroy(std.bh* self, std.ax._Node* _Ptr)
	{
		DestroyBlockNode(_Ptr);
	}

	/// <summary>
	/// Stores the node pointer through the const iterator's constructor, because both iterator
	/// kinds hold just that one pointer.
	/// </summary>
	[SpecialName]
	public static unsafe std.r.iterator* EnemyIterConstruct(std.r.iterator* self, std.av._Node* _Pnode)
	{
		EnemyConstIterConstruct((std.r.const_iterator*)self, _Pnode);
		return self;
	}

	/// <summary>
	/// Dereferences through the const iterator, returning the value stored from +8 of the node.
	/// </summary>
	public static unsafe Enemy* EnemyIterDeref(std.r.iterator* self)
	{
		Enemy* result = EnemyConstIterDeref((std.r.const_iterator*)self);
		return result;
	}

	/// <summary>
	/// Advances in place and returns self, matching a prefix increment.
	/// </summary>
	public static unsafe std.r.iterator* EnemyIterIncrement(std.r.iterator* self)
	{
		EnemyConstIterIncrement((std.r.const_iterator*)self);
		std.r.iterator* result = self;
		return result;
	}

	/// <summary>
	/// A default const iterator holds a null node pointer.
	/// </summary>
	[SpecialName]
	public static unsafe std.r.const_iterator* EnemyConstIterConstruct(std.r.const_iterator* self)
	{
		*(int*)self = 0;
		return self;
	}

	public static unsafe std.av._Node* EnemyConstIterNode(std.r.const_iterator* self)
	{
		std.av._Node* result = *(std.av._Node**)self;
		return result;
	}

	/// <summary>
	/// Stores the node pointer; an iterator is just that one pointer.
	/// </summary>
	[SpecialName]
	public static unsafe std.s.iterator* BlockIterConstruct(std.s.iterator* self, std.ax._Node* _Pnode)
	{
		BlockConstIterConstruct((std.s.const_iterator*)self, _Pnode);
		return self;
	}

	/// <summary>
	/// Returns the BLOCK value stored inside the current node.
	/// </summary>
	public static unsafe BLOCK* BlockIterDeref(std.s.iterator* self)
	{
		BLOCK* result = BlockConstIterDeref((std.s.const_iterator*)self);
		return result;
	}

	/// <summary>
	/// Prefix increment along the next links.
	/// </summary>
	public static unsafe std.s.iterator* BlockIterIncrement(std.s.iterator* self)
	{
		BlockConstIterIncrement((std.s.const_iterator*)self);
		std.s.iterator* result = self;
		return result;
	}

	/// <summary>
	/// Null node pointer for a default-constructed iterator.
	/// </summary>
	[SpecialName]
	public static unsafe std.s.const_iterator* BlockConstIterConstruct(std.s.const_iterator* self)
	{
		*(int*)self = 0;
		return self;
	}

	public static unsafe std.ax._Node* BlockConstIterNode(std.s.const_iterator* self)
	{
		std.ax._Node* result = *(std.ax._Node**)self;
		return result;
	}

	/// <summary>
	/// Capacity is the byte span from first to end divided by the 44-byte element size.
	/// </summary>
	public static unsafe uint ObjVectorCapacity(std.az* self)
	{
		int count;
		if (*(int*)((byte*)self + 4) == 0)
		{
			count = 0;
		}
		else
		{
			count = (*(int*)((byte*)self + 12) - *(int*)((byte*)self + 4)) / 44;
		}
		return (uint)count;
	}

	/// <summary>
	/// Wraps first as an iterator over 44-byte OBJ elements.
	/// </summary>
	public static unsafe std.az.iterator* ObjVectorBegin(std.az* self, std.az.iterator* result)
	{
		ObjIterConstruct(result, *(OBJ**)((byte*)self + 4));
		std.az.iterator* iterator = result;
		return iterator;
	}

	/// <summary>
	/// Wraps last, one element past the final OBJ.
	/// </summary>
	public static unsafe std.az.iterator* ObjVectorEnd(std.az* self, std.az.iterator* result)
	{
		ObjIterConstruct(result, *(OBJ**)((byte*)self + 8));
		std.az.iterator* iterator = result;
		return iterator;
	}

	/// <summary>
	/// Same steps as TextureVectorBuy, with 44 bytes per element: capacity 3 sets end to first +
	/// 132.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool ObjVectorBuy(std.az* self, uint _Capacity)
	{
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		int bought;
		if (_Capacity == 0)
		{
			bought = 0;
		}
		else
		{
			if (ObjVectorMaxSize(self) < _Capacity)
			{
				ObjVectorThrowLengthError(self);
			}
			else
			{
				*(OBJ**)((byte*)self + 4) = ObjAllocate((std.ay*)self, _Capacity);
				*(int*)((byte*)self + 8) = *(int*)((byte*)self + 4);
				*(int*)((byte*)self + 12) = *(int*)((byte*)self + 4) + (int)_Capacity * 44;
			}
			bought = 1;
		}
		return bought != 0;
	}

	/// <summary>
	/// Destroys the live OBJ range, frees the storage sized by capacity, then zeroes the three
	/// pointers.
	/// </summary>
	public static unsafe void ObjVectorTidy(std.az* self)
	{
		if (*(int*)((byte*)self + 4) != 0)
		{
			ObjVectorDestroyRange(self, *(OBJ**)((byte*)self + 4), *(OBJ**)((byte*)self + 8));
			ObjDeallocate((std.ay*)self, *(OBJ**)((byte*)self + 4), (uint)((*(int*)((byte*)self + 12) - *(int*)((byte*)self + 4)) / 44));
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Returns the address _Count elements of 44 bytes past _Ptr, the first slot not filled.
	/// </summary>
	public static unsafe OBJ* ObjVectorUfill(std.az* self, OBJ* _Ptr, uint _Count, OBJ* _Val)
	{
		UninitializedFillObjs(_Ptr, _Count, _Val, (std.ay*)self);
		OBJ* result = (OBJ*)((byte*)_Ptr + _Count * 44u);
		return result;
	}

	[SpecialName]
	public static unsafe std.bi* ObjVectorValConstruct(std.bi* self, std.ay* _Al)
	{
		ObjAllocatorConstruct((std.ay*)self, _Al);
		return self;
	}

	[SpecialName]
	public static unsafe std.ay* ObjAllocatorConstruct(std.ay* self)
	{
		return self;
	}

	/// <summary>
	/// Storage is freed only when bit value 1 of the mode word at +64 says the buffer owns it. The
	/// allocated extent ends at epptr when there is a put area, otherwise at egptr, though the
	/// deallocator ignores the size. Both areas and the high-water mark are then cleared and &amp;=
	/// -2 drops the ownership bit.
	/// </summary>
	public static unsafe void StringbufTidy(std.stringbuf* self)
	{
		std.streambuf* buffer = (std.streambuf*)self;
		if ((*(int*)((byte*)self + 64) & 1) != 0)
		{
			sbyte* end;
			if (StreambufPptr(buffer) != null)
			{
				end = StreambufEpptr(buffer);
			}
			else
			{
				end = StreambufEgptr(buffer);
			}
			CharAllocatorDeallocate((std.ah*)((byte*)self + 68), StreambufEback(buffer), (uint)((nint)end - (nint)StreambufEback(buffer)));
		}
		StreambufSetg(buffer, null, null, null);
		StreambufSetp(buffer, null, null);
		*(int*)((byte*)self + 60) = 0;
		*(int*)((byte*)self + 64) &= -2;
	}

	/// <summary>
	/// A stream position is an int offset at +0, a 64-bit file position at +8 and a state value at
	/// +16, the last two taken from _Fpz and _Stz.
	/// </summary>
	[SpecialName]
	public static unsafe std.streampos* StreamposConstruct(std.streampos* self, int _Off)
	{
		*(int*)self = _Off;
		*(long*)((byte*)self + 8) = _Fpz;
		*(int*)((byte*)self + 16) = _Stz;
		return self;
	}

	/// <summary>
	/// Adds the offset to the file position and truncates the sum to int.
	/// </summary>
	public static unsafe int StreamposToOffset(std.streampos* self)
	{
		int result = *(int*)self + (int)(*(long*)((byte*)self + 8));
		return result;
	}

	/// <summary>
	/// The sentry's ok flag is the byte at +4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool SentryOk(std.ostream.sentry* self)
	{
		byte result = *((byte*)self + 4);
		return result != 0;
	}

	/// <summary>
	/// Starts with the failed flag at +0 cleared and the target buffer stored at +4.
	/// </summary>
	[SpecialName]
	public static unsafe std.ostreambuf_iterator* OstreambufIteratorConstruct(std.ostreambuf_iterator* self, std.streambuf* _Sb)
	{
		*(sbyte*)self = 0;
		*(std.streambuf**)((byte*)self + 4) = _Sb;
		return self;
	}

	/// <summary>
	/// True once the failed flag at +0 has been set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool OstreambufIteratorFailed(std.ostreambuf_iterator* self)
	{
		byte result = *(byte*)self;
		return result != 0;
	}

	public static unsafe IDirect3DTexture9** TextureIterDeref(std.at.iterator* self)
	{
		IDirect3DTexture9** result = TextureConstIterDeref((std.at.const_iterator*)self);
		return result;
	}

	/// <summary>
	/// An OBJ iterator holds a plain element pointer, so dereferencing returns it unchanged.
	/// </summary>
	public static unsafe OBJ* ObjIterDeref(std.az.iterator* self)
	{
		OBJ* result = ObjConstIterDeref((std.az.const_iterator*)self);
		return result;
	}

	/// <summary>
	/// Throws if _Off is past the end; _Count is then clamped to the characters after _Off. The
	/// tail is moved down with memmove because source and destination overlap: "abcdef" with offset
	/// 1 and count 2 moves "def" to index 1, leaving "adef" of length 4.
	/// </summary>
	public static unsafe std.@string* StringErase(std.@string* self, uint _Off, uint _Count)
	{
		if (*(uint*)((byte*)self + 20) < _Off)
		{
			StringThrowOutOfRange((std._String_base*)self);
		}
		if (*(uint*)((byte*)self + 20) - _Off < _Count)
		{
			_Count = *(uint*)((byte*)self + 20) - _Off;
		}
		if (0u < _Count)
		{
			CharMove(StringPtr(self) + _Off, StringPtr(self) + _Off + _Count, *(uint*)((byte*)self + 20) - _Off - _Count);
			uint newSize = *(uint*)((byte*)self + 20) - _Count;
			StringEos(self, newSize);
		}
		std.@string* result = self;
		return result;
	}

	/// <summary>
	/// Returns true when the caller should go on to copy, i.e. when _Newsize is above 0. Throws
	/// above StringMaxSize; grows through StringReallocate when capacity is too small, passing the
	/// current length; with _Trim and _Newsize under 16 it drops back to the inline buffer keeping
	/// min(_Newsize, length) characters; a request for 0 just empties the string. The grow path
	/// does not store the new length, so callers finish with StringEos.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool StringGrow(std.@string* self, uint _Newsize, [MarshalAs(UnmanagedType.U1)] bool _Trim)
	{
		if (StringMaxSize(self) < _Newsize)
		{
			StringThrowLengthError((std._String_base*)self);
		}
		if (*(uint*)((byte*)self + 24) < _Newsize)
		{
			StringReallocate(self, _Newsize, *(uint*)((byte*)self + 20));
		}
		else if (_Trim && _Newsize < 16u)
		{
			uint keep;
			if (_Newsize < *(uint*)((byte*)self + 20))
			{
				keep = _Newsize;
			}
			else
			{
				keep = *(uint*)((byte*)self + 20);
			}
			StringTidy(self, true, keep);
		}
		else if (_Newsize == 0)
		{
			StringEos(self, 0u);
		}
		byte result = (byte)((0u < _Newsize) ? 1 : 0);
		return result != 0;
	}

	/// <summary>
	/// Writable counterpart of StringConstPtr, using the same capacity test.
	/// </summary>
	public static unsafe sbyte* StringPtr(std.@string* self)
	{
		sbyte* result;
		if (16u <= (uint)(*(int*)((byte*)self + 24)))
		{
			result = *(sbyte**)((byte*)self + 4);
		}
		else
		{
			result = (sbyte*)((byte*)self + 4);
		}
		return result;
	}

	/// <summary>
	/// Same clamping and memmove shift as StringErase, for the debug-heap string.
	/// </summary>
	public static unsafe std.aj* DebugStringErase(std.aj* self, uint _Off, uint _Count)
	{
		if (*(uint*)((byte*)self + 20) < _Off)
		{
			StringThrowOutOfRange((std._String_base*)self);
		}
		if (*(uint*)((byte*)self + 20) - _Off < _Count)
		{
			_Count = *(uint*)((byte*)self + 20) - _Off;
		}
		if (0u < _Count)
		{
			CharMove(DebugStringPtr(self) + _Off, DebugStringPtr(self) + _Off + _Count, *(uint*)((byte*)self + 20) - _Off - _Count);
			uint newSize = *(uint*)((byte*)self + 20) - _Count;
			DebugStringEos(self, newSize);
		}
		std.aj* result = self;
		return result;
	}

	public static unsafe uint DebugStringSize(std.aj* self)
	{
		uint result = *(uint*)((byte*)self + 20);
		return result;
	}

	/// <summary>
	/// Same rules as StringGrow for the debug-heap string, trimming through DebugStringTidy.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool DebugStringGrow(std.aj* self, uint _Newsize, [MarshalAs(UnmanagedType.U1)] bool _Trim)
	{
		if (DebugStringMaxSize(self) < _Newsize)
		{
			StringThrowLengthError((std._String_base*)self);
		}
		if (*(uint*)((byte*)self + 24) < _Newsize)
		{
			DebugStringReallocate(self, _Newsize, *(uint*)((byte*)self + 20));
		}
		else if (_Trim && _Newsize < 16u)
		{
			uint keep;
			if (_Newsize < *(uint*)((byte*)self + 20))
			{
				keep = _Newsize;
			}
			else
			{
				keep = *(uint*)((byte*)self + 20);
			}
			DebugStringTidy(self, true, keep);
		}
		else if (_Newsize == 0)
		{
			DebugStringEos(self, 0u);
		}
		byte result = (byte)((0u < _Newsize) ? 1 : 0);
		return result != 0;
	}

	public static unsafe sbyte* DebugStringPtr(std.aj* self)
	{
		sbyte* result;
		if (16u <= (uint)(*(int*)((byte*)self + 24)))
		{
			result = *(sbyte**)((byte*)self + 4);
		}
		else
		{
			result = (sbyte*)((byte*)self + 4);
		}
		return result;
	}

	/// <summary>
	/// Goes through DebugFree, which skips null pointers; the size is ignored.
	/// </summary>
	public static unsafe void DebugCharDeallocate(std.ai* self, sbyte* _Ptr, uint unused)
	{
		DebugFree(_Ptr);
	}

	/// <summary>
	/// The tied output stream is stored at +44; IosInit sets it to null.
	/// </summary>
	public static unsafe std.ostream* IosTie(std.ios* self)
	{
		std.ostream* result = *(std.ostream**)((byte*)self + 44);
		return result;
	}

	/// <summary>
	/// The base is initialised before the buffer, tie and fill are stored; the fill is character
	/// code 32 (space) widened for the stream. A null buffer sets state bit 4 straight away.
	/// Standard streams are registered through IosBaseAddStd, while other streams get the int at +4
	/// zeroed instead.
	/// </summary>
	public static unsafe void IosInit(std.ios* self, std.streambuf* _Strbuf, [MarshalAs(UnmanagedType.U1)] bool _Isstd)
	{
		IosBaseInit((std.ios_base*)self);
		*(std.streambuf**)((byte*)self + 40) = _Strbuf;
		*(std.ostream**)((byte*)self + 44) = null;
		*(sbyte*)((byte*)self + 48) = IosWiden(self, 32);
		if (*(int*)((byte*)self + 40) == 0)
		{
			IosSetstate(self, 4, false);
		}
		if (_Isstd)
		{
			IosBaseAddStd((std.ios_base*)self);
		}
		else
		{
			*(int*)((byte*)self + 4) = 0;
		}
	}

	/// <summary>
	/// Must be paired with StreambufUnlock on the same buffer.
	/// </summary>
	public static unsafe void StreambufLock(std.streambuf* self)
	{
		MutexLock((std._Mutex*)((byte*)self + 4));
	}

	/// <summary>
	/// Delegates to the allocator limit of 1073741823 slots.
	/// </summary>
	public static unsafe uint TextureVectorMaxSize(std.at* self)
	{
		uint result = TextureAllocatorMaxSize((std.ar*)self);
		return result;
	}

	/// <summary>
	/// Texture entries are plain pointers, so destroying the range does not release the textures
	/// they point to.
	/// </summary>
	public static unsafe void TextureVectorDestroyRange(std.at* self, IDirect3DTexture9** _First, IDirect3DTexture9** _Last)
	{
		DestroyTextureRange(_First, _Last, (std.ar*)self);
	}

	[SpecialName]
	public static unsafe std.ar* TextureAllocatorConstruct(std.ar* self, std.ar* other)
	{
		return self;
	}

	/// <summary>
	/// Frees the slot array; the count is ignored.
	/// </summary>
	public static unsafe void TextureDeallocate(std.ar* self, IDirect3DTexture9** _Ptr, uint unused)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Allocates _Count 4-byte slots through AllocateTextures.
	/// </summary>
	public static unsafe IDirect3DTexture9** TextureAllocate(std.ar* self, uint _Count)
	{
		IDirect3DTexture9** result = AllocateTextures(_Count, null);
		return result;
	}

	[SpecialName]
	public static unsafe std.au* EnemyAllocatorConstruct(std.au* self, std.au* other)
	{
		return self;
	}

	/// <summary>
	/// Node memory comes from AllocateEnemyNodes at 68 bytes per node.
	/// </summary>
	public static unsafe std.av._Node* EnemyNodeAllocate(std.bf* self, uint _Count)
	{
		std.av._Node* result = AllocateEnemyNodes(_Count, null);
		return result;
	}

	/// <summary>
	/// Writes *_Val into the link slot _Ptr through placement new.
	/// </summary>
	public static unsafe void EnemyNodePtrConstruct(std.bs* self, std.av._Node** _Ptr, std.av._Node** _Val)
	{
		ConstructEnemyNodePtr(_Ptr, _Val);
	}

	/// <summary>
	/// The link fields are plain pointers, so there is nothing to destroy.
	/// </summary>
	public static unsafe void EnemyNodePtrDestroy(std.bs* self, std.av._Node** _Ptr)
	{
		DestroyEnemyNodePtr(_Ptr);
	}

	[SpecialName]
	public static unsafe std.aw* BlockAllocatorConstruct(std.aw* self, std.aw* other)
	{
		return self;
	}

	/// <summary>
	/// Node memory comes from AllocateBlockNodes at 68 bytes per node.
	/// </summary>
	public static unsafe std.ax._Node* BlockNodeAllocate(std.bh* self, uint _Count)
	{
		std.ax._Node* result = AllocateBlockNodes(_Count, null);
		return result;
	}

	/// <summary>
	/// Writes *_Val into the link slot _Ptr through placement new.
	/// </summary>
	public static unsafe void BlockNodePtrConstruct(std.bu* self, std.ax._Node** _Ptr, std.ax._Node** _Val)
	{
		ConstructBlockNodePtr(_Ptr, _Val);
	}

	public static unsafe void BlockNodePtrDestroy(std.bu* self, std.ax._Node** _Ptr)
	{
		DestroyBlockNodePtr(_Ptr);
	}

	[SpecialName]
	public static unsafe std.r.const_iterator* EnemyConstIterConstruct(std.r.const_iterator* self, std.av._Node* _Pnode)
	{
		*(std.av._Node**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// The value is the Enemy stored from +8 of the current node.
	/// </summary>
	public static unsafe Enemy* EnemyConstIterDeref(std.r.const_iterator* self)
	{
		Enemy* result = EnemyNodeValue(*(std.av._Node**)self);
		return result;
	}

	/// <summary>
	/// Follows the next link; because the list is circular, stepping from the sentinel head wraps
	/// to the first element.
	/// </summary>
	public static unsafe std.r.const_iterator* EnemyConstIterIncrement(std.r.const_iterator* self)
	{
		*(std.av._Node**)self = *EnemyNodeNext(*(std.av._Node**)self);
		std.r.const_iterator* result = self;
		return result;
	}

	[SpecialName]
	public static unsafe std.s.const_iterator* BlockConstIterConstruct(std.s.const_iterator* self, std.ax._Node* _Pnode)
	{
		*(std.ax._Node**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// The value is the BLOCK stored from +8 of the current node.
	/// </summary>
	public static unsafe BLOCK* BlockConstIterDeref(std.s.const_iterator* self)
	{
		BLOCK* result = BlockNodeValue(*(std.ax._Node**)self);
		return result;
	}

	/// <summary>
	/// Follows the next link; stepping from the head wraps round to the first element.
	/// </summary>
	public static unsafe std.s.const_iterator* BlockConstIterIncrement(std.s.const_iterator* self)
	{
		*(std.ax._Node**)self = *BlockNodeNext(*(std.ax._Node**)self);
		std.s.const_iterator* result = self;
		return result;
	}

	/// <summary>
	/// Delegates to the allocator limit of 97612893 elements.
	/// </summary>
	public static unsafe uint ObjVectorMaxSize(std.az* self)
	{
		uint result = ObjAllocatorMaxSize((std.ay*)self);
		return result;
	}

	/// <summary>
	/// Runs DestroyObjRange over [_First, _Last).
	/// </summary>
	public static unsafe void ObjVectorDestroyRange(std.az* self, OBJ* _First, OBJ* _Last)
	{
		DestroyObjRange(_First, _Last, (std.ay*)self);
	}

	[SpecialName]
	public static unsafe std.ay* ObjAllocatorConstruct(std.ay* self, std.ay* other)
	{
		return self;
	}

	/// <summary>
	/// Frees the element array; the count is ignored.
	/// </summary>
	public static unsafe void ObjDeallocate(std.ay* self, OBJ* _Ptr, uint unused)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Allocates _Count 44-byte elements through AllocateObjs.
	/// </summary>
	public static unsafe OBJ* ObjAllocate(std.ay* self, uint _Count)
	{
		OBJ* result = AllocateObjs(_Count, null);
		return result;
	}

	/// <summary>
	/// Clears the high-water mark and stores the mode word. Nothing is allocated for an empty
	/// source or when both bits 2 and 4 are set, i.e. neither writing nor reading. Otherwise _Count
	/// bytes are copied into a new block, the high-water mark is set to its end, a get area is
	/// opened unless bit 4 is set and a put area unless bit 2 is set, and bit value 1 records
	/// ownership.
	/// </summary>
	public static unsafe void StringbufInit(std.stringbuf* self, sbyte* _Ptr, uint _Count, int _State)
	{
		std.streambuf* buffer = (std.streambuf*)self;
		*(int*)((byte*)self + 60) = 0;
		*(int*)((byte*)self + 64) = _State;
		if (_Count != 0 && (*(int*)((byte*)self + 64) & 6) != 6)
		{
			sbyte* storage = CharAllocatorAllocate((std.ah*)((byte*)self + 68), _Count);
			CharCopy(storage, _Ptr, _Count);
			*(int*)((byte*)self + 60) = (int)((nint)storage + (int)_Count);
			if ((*(int*)((byte*)self + 64) & 4) == 0)
			{
				StreambufSetg(buffer, storage, storage, storage + _Count);
			}
			if ((*(int*)((byte*)self + 64) & 2) == 0)
			{
				// The put area starts at the beginning of the copy, so writing overwrites the
				// initial text rather than appending to it.
				StreambufSetp(buffer, storage, storage + _Count);
				if (StreambufGptr(buffer) == null)
				{
					// Write-only buffers get eback and egptr but a null gptr, so
					// StringbufUnderflow returns Eof for them.
					StreambufSetg(buffer, storage, null, storage);
				}
			}
			*(int*)((byte*)self + 64) |= 1;
		}
	}

	/// <summary>
	/// Turns open-mode bits into the state word the buffer uses: a mode without bit 1 gets 4 (no
	/// reading), one without bit 2 gets 2 (no writing), and bit 8 is copied across. Mode 2 yields
	/// 4, mode 1 yields 2, mode 3 yields 0.
	/// </summary>
	public static unsafe int StringbufGetState(std.stringbuf* self, int _Mode)
	{
		int state = 0;
		if ((_Mode & 1) == 0)
		{
			state |= 4;
		}
		if ((_Mode & 2) == 0)
		{
			state |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			state |= 8;
		}
		int result = state;
		return result;
	}

	/// <summary>
	/// Builds a printf-style format in _Fmt: ASCII '%' (37), '+' (43) when flag 32 is set, '#' (35)
	/// when flag 16 is set, then '.*' (46, 42) so the precision comes from an argument, an optional
	/// length letter _Spec, and a conversion picked from the bits under mask 12288. Flags 32 | 8192
	/// with _Spec 0 produce "%+.*f". _Fmt needs room for up to 8 bytes including the terminator.
	/// </summary>
	public static unsafe sbyte* NumPutFloatFormat(std.num_put* self, sbyte* _Fmt, sbyte _Spec, int _Flags)
	{
		sbyte* p = _Fmt;
		*p = 37;
		p++;
		if ((_Flags & 32) != 0)
		{
			*p = 43;
			p++;
		}
		if ((_Flags & 16) != 0)
		{
			*p = 35;
			p++;
		}
		*p = 46;
		p++;
		*p = 42;
		p++;
		if (_Spec != 0)
		{
			*p = _Spec;
			p++;
		}
		sbyte conversion;
		int floatField = _Flags & 12288;
		// 8192 selects 'f' (102), 4096 'e' (101), and any other combination, including both bits
		// or neither, 'g' (103).
		if (floatField == 8192)
		{
			conversion = 102;
		}
		else
		{
			sbyte other;
			if (floatField != 4096)
			{
				other = 103;
			}
			else
			{
				other = 101;
			}
			conversion = other;
		}
		*p = conversion;
		p++;
		*p = 0;
		sbyte* result = _Fmt;
		return result;
	}

	/// <summary>
	/// Builds "%", '+' for flag 32, '#' for flag 8, then _Spec[0] as the length letter, except that
	/// 'L' (76) is replaced by the three characters "I64". The conversion is 'o' (111) for base
	/// bits 1024, 'x' or 'X' (88, uppercase when flag 4 is set) for 2048, otherwise _Spec[1]. _Spec
	/// "ld" with flags 2048 gives "%lx"; _Fmt needs up to 8 bytes.
	/// </summary>
	public static unsafe sbyte* NumPutIntFormat(std.num_put* self, sbyte* _Fmt, sbyte* _Spec, int _Flags)
	{
		sbyte* p = _Fmt;
		*p = 37;
		p++;
		if ((_Flags & 32) != 0)
		{
			*p = 43;
			p++;
		}
		if ((_Flags & 8) != 0)
		{
			*p = 35;
			p++;
		}
		if (*_Spec != 76)
		{
			*p = *_Spec;
			p++;
		}
		else
		{
			*p = 73;
			p++;
			*p = 54;
			p++;
			*p = 52;
			p++;
		}
		sbyte other, conversion;
		// Mask 3584 covers three base bits; only exactly 1024 or exactly 2048 change the letter,
		// so any other combination keeps the caller's conversion from _Spec[1].
		int baseField = _Flags & 3584;
		if (baseField == 1024)
		{
			conversion = 111;
		}
		else
		{
			if (baseField != 2048)
			{
				other = _Spec[1];
			}
			else
			{
				sbyte hex;
				if ((_Flags & 4) == 0)
				{
					hex = 120;
				}
				else
				{
					hex = 88;
				}
				other = hex;
			}
			conversion = other;
		}
		*p = conversion;
		p++;
		*p = 0;
		sbyte* result = _Fmt;
		return result;
	}

	/// <summary>
	/// A texture iterator is just the slot pointer, stored through the const iterator's
	/// constructor.
	/// </summary>
	[SpecialName]
	public static unsafe std.at.iterator* TextureIterConstruct(std.at.iterator* self, IDirect3DTexture9** _Ptr)
	{
		TextureConstIterConstruct((std.at.const_iterator*)self, _Ptr);
		return self;
	}

	/// <summary>
	/// Moves by _Off elements of 4 bytes in 32-bit int arithmetic; negative offsets move back.
	/// </summary>
	public static unsafe std.at.iterator* TextureIterAdd(std.at.iterator* self, int _Off)
	{
		*(int*)self = *(int*)self + _Off * 4;
		std.at.iterator* result = self;
		return result;
	}

	/// <summary>
	/// Returns the slot pointer itself, not the texture it holds.
	/// </summary>
	public static unsafe IDirect3DTexture9** TextureConstIterDeref(std.at.const_iterator* self)
	{
		IDirect3DTexture9** result = *(IDirect3DTexture9***)self;
		return result;
	}

	/// <summary>
	/// Stores the OBJ element pointer as the whole iterator state.
	/// </summary>
	[SpecialName]
	public static unsafe std.az.iterator* ObjIterConstruct(std.az.iterator* self, OBJ* _Ptr)
	{
		ObjConstIterConstruct((std.az.const_iterator*)self, _Ptr);
		return self;
	}

	/// <summary>
	/// Moves by _Off elements of 44 bytes each.
	/// </summary>
	public static unsafe std.az.iterator* ObjIterAdd(std.az.iterator* self, int _Off)
	{
		*(int*)self = *(int*)self + _Off * 44;
		std.az.iterator* result = self;
		return result;
	}

	/// <summary>
	/// Returns the stored element pointer.
	/// </summary>
	public static unsafe OBJ* ObjConstIterDeref(std.az.const_iterator* self)
	{
		OBJ* result = *(OBJ**)self;
		return result;
	}

	/// <summary>
	/// The decimal point is the byte at +12 and the thousands separator the byte at +13.
	/// </summary>
	public static unsafe sbyte NumpunctDecimalPoint(std.numpunct* self)
	{
		sbyte result = *(sbyte*)((byte*)self + 12);
		return result;
	}

	public static unsafe sbyte NumpunctThousandsSep(std.numpunct* self)
	{
		sbyte result = *(sbyte*)((byte*)self + 13);
		return result;
	}

	/// <summary>
	/// Builds a new string in result from the text pointer stored at +8; the caller owns and must
	/// destroy the result.
	/// </summary>
	public static unsafe std.@string* NumpunctGrouping(std.numpunct* self, std.@string* result)
	{
		StringConstruct(result, *(int*)((byte*)self + 8));
		std.@string* text = result;
		return text;
	}

	/// <summary>
	/// The false name comes from the text pointer at +16.
	/// </summary>
	public static unsafe std.@string* NumpunctFalseName(std.numpunct* self, std.@string* result)
	{
		StringConstruct(result, *(int*)((byte*)self + 16));
		std.@string* text = result;
		return text;
	}

	/// <summary>
	/// The true name comes from the text pointer at +20.
	/// </summary>
	public static unsafe std.@string* NumpunctTrueName(std.numpunct* self, std.@string* result)
	{
		StringConstruct(result, *(int*)((byte*)self + 20));
		std.@string* text = result;
		return text;
	}

	/// <summary>
	/// Throws when _Count is at least the room left below StringNpos. Otherwise the string grows to
	/// length + _Count and the new tail is filled with _Ch; StringPtr is read after StringGrow
	/// because growing can move the text to a different buffer.
	/// </summary>
	public static unsafe std.@string* StringAppend(std.@string* self, uint _Count, sbyte _Ch)
	{
		if ((uint)((int)StringNpos - *(int*)((byte*)self + 20)) <= _Count)
		{
			StringThrowLengthError((std._String_base*)self);
		}
		if (0u < _Count)
		{
			uint newSize = *(uint*)((byte*)self + 20) + _Count;
			if (StringGrow(self, newSize, false))
			{
				CharAssign(StringPtr(self) + *(uint*)((byte*)self + 20), _Count, _Ch);
				StringEos(self, newSize);
			}
		}
		std.@string* result = self;
		return result;
	}

	/// <summary>
	/// Range-checks _Off, grows, shifts the tail right with memmove and fills the gap: inserting
	/// two 'x' at offset 1 into "abc" moves "bc" to index 3 and gives "axxbc". The text pointer is
	/// read after StringGrow because the buffer may have moved.
	/// </summary>
	public static unsafe std.@string* StringInsert(std.@string* self, uint _Off, uint _Count, sbyte _Ch)
	{
		if (*(uint*)((byte*)self + 20) < _Off)
		{
			StringThrowOutOfRange((std._String_base*)self);
		}
		if ((uint)((int)StringNpos - *(int*)((byte*)self + 20)) <= _Count)
		{
			StringThrowLengthError((std._String_base*)self);
		}
		if (0u < _Count)
		{
			uint newSize = *(uint*)((byte*)self + 20) + _Count;
			if (StringGrow(self, newSize, false))
			{
				CharMove(StringPtr(self) + _Off + _Count, StringPtr(self) + _Off, *(uint*)((byte*)self + 20) - _Off);
				CharAssign(StringPtr(self) + _Off, _Count, _Ch);
				StringEos(self, newSize);
			}
		}
		std.@string* result = self;
		return result;
	}

	/// <summary>
	/// No bounds check is made; _Off must lie within the string, or equal its length to reach the
	/// terminator.
	/// </summary>
	public static unsafe sbyte* StringAt(std.@string* self, uint _Off)
	{
		sbyte* result = StringPtr(self) + _Off;
		return result;
	}

	/// <summary>
	/// One less than the allocator limit to leave room for the terminator, but never below 1; with
	/// CharAllocatorMaxSize at uint.MaxValue this gives uint.MaxValue - 1.
	/// </summary>
	public static unsafe uint StringMaxSize(std.@string* self)
	{
		uint allocatorMax = CharAllocatorMaxSize((std.ah*)self);
		int result;
		if (allocatorMax <= 1u)
		{
			result = 1;
		}
		else
		{
			result = (int)(allocatorMax - 1);
		}
		return (uint)result;
	}

	/// <summary>
	/// True when _Ptr lies in [text, text + length) by unsigned comparison; the terminator position
	/// counts as outside. Callers can use it to detect a source that aliases the string's own
	/// buffer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool StringInside(std.@string* self, sbyte* _Ptr)
	{
		int inside;
		if ((nuint)(nint)_Ptr < (nuint)(nint)StringPtr(self) || (nuint)((nint)StringPtr(self) + *(int*)((byte*)self + 20)) <= (nuint)(nint)_Ptr)
		{
			inside = 0;
		}
		else
		{
			inside = 1;
		}
		return inside != 0;
	}

	/// <summary>
	/// Same limit rule as StringMaxSize: allocator limit minus one, never below 1.
	/// </summary>
	public static unsafe uint DebugStringMaxSize(std.aj* self)
	{
		uint allocatorMax = CharAllocatorMaxSize((std.ah*)self);
		int result;
		if (allocatorMax <= 1u)
		{
			result = 1;
		}
		else
		{
			result = (int)(allocatorMax - 1);
		}
		return (uint)result;
	}

	/// <summary>
	/// Points six indirection slots (+16, +20, +32, +36, +48, +52) at storage words inside the same
	/// object (+8, +12, +24, +28, +40, +44), then clears both areas through them. The object refers
	/// to itself, so a bytewise copy would leave the slots pointing into the original.
	/// </summary>
	public static unsafe void StreambufInit(std.streambuf* self)
	{
		*(sbyte**)((byte*)self + 16) = (sbyte*)((byte*)self + 8);
		*(sbyte**)((byte*)self + 20) = (sbyte*)((byte*)self + 12);
		*(sbyte**)((byte*)self + 32) = (sbyte*)((byte*)self + 24);
		*(sbyte**)((byte*)self + 36) = (sbyte*)((byte*)self + 28);
		*(std.ostream**)((byte*)self + 48) = (std.ostream*)((byte*)self + 40);
		*(std.ostream**)((byte*)self + 52) = (std.ostream*)((byte*)self + 44);
		StreambufSetp(self, null, null);
		StreambufSetg(self, null, null, null);
	}

	/// <summary>
	/// 1073741823 is the largest count whose size at 4 bytes per slot fits in a uint (4294967292
	/// bytes); the fallback of 1 cannot be reached because the constant is positive.
	/// </summary>
	public static unsafe uint TextureAllocatorMaxSize(std.ar* self)
	{
		uint count = 1073741823u;
		uint result;
		if (0u < count)
		{
			result = count;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// The value starts 8 bytes into the node, right after the two links.
	/// </summary>
	public static unsafe Enemy* EnemyNodeValue(std.av._Node* _Pnode)
	{
		Enemy* result = (Enemy*)((byte*)_Pnode + 8);
		return result;
	}

	/// <summary>
	/// The allocator sub-object at self + 2 is never read; the limit is a constant.
	/// </summary>
	public static unsafe uint EnemyListMaxSize(std.r* self)
	{
		uint result = EnemyAllocatorMaxSize((std.au*)((byte*)self + 2));
		return result;
	}

	/// <summary>
	/// Only the stateless node allocator needs constructing.
	/// </summary>
	[SpecialName]
	public static unsafe std.av* EnemyListValConstruct(std.av* self, std.au* _Al)
	{
		EnemyNodeAllocatorConstruct((std.bf*)self, _Al);
		return self;
	}

	/// <summary>
	/// The BLOCK value starts 8 bytes into the node.
	/// </summary>
	public static unsafe BLOCK* BlockNodeValue(std.ax._Node* _Pnode)
	{
		BLOCK* result = (BLOCK*)((byte*)_Pnode + 8);
		return result;
	}

	/// <summary>
	/// The allocator at self + 2 is passed but not read.
	/// </summary>
	public static unsafe uint BlockListMaxSize(std.s* self)
	{
		uint result = BlockAllocatorMaxSize((std.aw*)((byte*)self + 2));
		return result;
	}

	[SpecialName]
	public static unsafe std.ax* BlockListValConstruct(std.ax* self, std.aw* _Al)
	{
		BlockNodeAllocatorConstruct((std.bh*)self, _Al);
		return self;
	}

	/// <summary>
	/// 97612893 is uint.MaxValue divided by the 44-byte OBJ size, rounded down, so the byte size of
	/// a maximal request still fits in a uint.
	/// </summary>
	public static unsafe uint ObjAllocatorMaxSize(std.ay* self)
	{
		uint count = 97612893u;
		uint result;
		if (0u < count)
		{
			result = count;
		}
		else
		{
			result = 1u;
		}
		return result;
	}

	/// <summary>
	/// Dereferencing yields the iterator itself; output happens when a character is assigned
	/// through it.
	/// </summary>
	public static unsafe std.ostreambuf_iterator* OstreambufIteratorDeref(std.ostreambuf_iterator* self)
	{
		std.ostreambuf_iterator* result = self;
		return result;
	}

	/// <summary>
	/// Increment is a no-op because the position lives in the stream buffer.
	/// </summary>
	public static unsafe std.ostreambuf_iterator* OstreambufIteratorIncrement(std.ostreambuf_iterator* self)
	{
		std.ostreambuf_iterator* result = self;
		return result;
	}

	/// <summary>
	/// Stores the slot pointer as the whole iterator state.
	/// </summary>
	[SpecialName]
	public static unsafe std.at.const_iterator* TextureConstIterConstruct(std.at.const_iterator* self, IDirect3DTexture9** _Ptr)
	{
		*(IDirect3DTexture9***)self = _Ptr;
		return self;
	}

	/// <summary>
	/// Distance in elements: the byte difference shifted right by 2 for 4-byte slots.
	/// </summary>
	public static unsafe int TextureConstIterDifference(std.at.const_iterator* self, std.at.const_iterator* _Right)
	{
		int result = *(int*)self - *(int*)_Right >> 2;
		return result;
	}

	[SpecialName]
	public static unsafe std.az.const_iterator* ObjConstIterConstruct(std.az.const_iterator* self, OBJ* _Ptr)
	{
		*(OBJ**)self = _Ptr;
		return self;
	}

	/// <summary>
	/// Distance in elements: the byte difference divided by 44.
	/// </summary>
	public static unsafe int ObjConstIterDifference(std.az.const_iterator* self, std.az.const_iterator* _Right)
	{
		int result = (*(int*)self - *(int*)_Right) / 44;
		return result;
	}

	/// <summary>
	/// Frees the three text pointers at +8, +16 and +20 that the grouping, false-name and true-name
	/// getters read; DebugFree skips null ones.
	/// </summary>
	public static unsafe void NumpunctTidy(std.numpunct* self)
	{
		DebugFree(*(sbyte**)((byte*)self + 8));
		DebugFree(*(sbyte**)((byte*)self + 16));
		DebugFree(*(sbyte**)((byte*)self + 20));
	}

	/// <summary>
	/// _Count is clamped to what _Right holds after _Roff before the length check. When _Right is
	/// self, StringConstPtr(_Right) is evaluated after StringGrow, so the copy reads from the
	/// current buffer.
	/// </summary>
	public static unsafe std.@string* StringAppend(std.@string* self, std.@string* _Right, uint _Roff, uint _Count)
	{
		if (StringSize(_Right) < _Roff)
		{
			StringThrowOutOfRange((std._String_base*)self);
		}
		uint available = StringSize(_Right) - _Roff;
		if (available < _Count)
		{
			_Count = available;
		}
		if ((uint)((int)StringNpos - *(int*)((byte*)self + 20)) <= _Count)
		{
			StringThrowLengthError((std._String_base*)self);
		}
		if (0u < _Count)
		{
			available = *(uint*)((byte*)self + 20) + _Count;
			if (StringGrow(self, available, false))
			{
				CharCopy(StringPtr(self) + *(uint*)((byte*)self + 20), StringConstPtr(_Right) + _Roff, _Count);
				StringEos(self, available);
			}
		}
		std.@string* result = self;
		return result;
	}

	/// <summary>
	/// The character allocator's limit is uint.MaxValue bytes; the fallback of 1 cannot be reached.
	/// </summary>
	public static unsafe uint CharAllocatorMaxSize(std.ah* self)
	{
		uint count = uint.MaxValue;
		uint result;
		if (0u < count)
		{
			result = count;
		}
		else
		{
			result = 1u;
		}
		return result;
	}

	/// <summary>
	/// 71582788 is uint.MaxValue divided by 60, rounded down, i.e. counted in 60-byte units.
	/// </summary>
	public static unsafe uint EnemyAllocatorMaxSize(std.au* self)
	{
		uint count = 71582788u;
		uint result;
		if (0u < count)
		{
			result = count;
		}
		else
		{
			result = 1u;
		}
		return result;
	}

	/// <summary>
	/// Same 60-byte-unit limit as the enemy allocator.
	/// </summary>
	public static unsafe uint BlockAllocatorMaxSize(std.aw* self)
	{
		uint count = 71582788u;
		uint result;
		if (0u < count)
		{
			result = count;
		}
		else
		{
			result = 1u;
		}
		return result;
	}

	/// <summary>
	/// Runs the destructor with flags 0 so LocaleDelete does not free, then frees the memory itself
	/// with free; a null pointer is ignored.
	/// </summary>
	public static unsafe void LocaleFree(std.locale* _Ptr)
	{
		if (_Ptr != null)
		{
			LocaleDelete(_Ptr, 0u);
			free(_Ptr);
		}
	}

	public static unsafe sbyte* AllocateChars(uint _Count, sbyte* unused)
	{
		void* result = @new(_Count);
		return (sbyte*)result;
	}

	/// <summary>
	/// PtrCategory always yields the scalar tag, which selects the plain assignment fill.
	/// </summary>
	public static unsafe void UninitializedFillTextures(IDirect3DTexture9** _First, uint _Count, IDirect3DTexture9** _Val, std.ar* _Al)
	{
		std._Scalar_ptr_iterator_tag category = PtrCategory(_First, _First);
		UninitializedFillTexturesScalar(_First, _Count, _Val, _Al, category);
	}

	/// <summary>
	/// Empty: no cleanup runs for the Enemy stored in a node.
	/// </summary>
	public static unsafe void DestroyEnemyNode(std.av._Node* _Ptr)
	{
	}

	/// <summary>
	/// Empty: no cleanup runs for the BLOCK stored in a node.
	/// </summary>
	public static unsafe void DestroyBlockNode(std.ax._Node* _Ptr)
	{
	}

	/// <summary>
	/// Null pointers are skipped, so fields that were never set can be passed here.
	/// </summary>
	public static unsafe void DebugFree(void* _Ptr)
	{
		if (_Ptr != null)
		{
			free(_Ptr);
		}
	}

	/// <summary>
	/// Selects the scalar overload, whose body is empty.
	/// </summary>
	public static unsafe void DestroyTextureRange(IDirect3DTexture9** _First, IDirect3DTexture9** _Last, std.ar* _Al)
	{
		std._Scalar_ptr_iterator_tag category = PtrCategory(_First, _Last);
		DestroyTextureRange(_First, _Last, _Al, category);
	}

	/// <summary>
	/// Copies the pointer range into uninitialised slots and returns the slot just past the last
	/// copied.
	/// </summary>
	public static unsafe IDirect3DTexture9** TextureVectorUmove(std.at* self, IDirect3DTexture9** _First, IDirect3DTexture9** _Last, IDirect3DTexture9** _Ptr)
	{
		IDirect3DTexture9** result = UninitializedCopyTextures(_First, _Last, _Ptr, (std.ar*)self);
		return result;
	}

	/// <summary>
	/// Assigns *_Val to every slot in [_First, _Last); *_Val is re-read on each pass.
	/// </summary>
	public static unsafe void FillTextures(IDirect3DTexture9** _First, IDirect3DTexture9** _Last, IDirect3DTexture9** _Val)
	{
		for (; _First != _Last; _First++)
		{
			*_First = *_Val;
		}
	}

	/// <summary>
	/// Selects the scalar overload, which copies with one memmove.
	/// </summary>
	public static unsafe IDirect3DTexture9** CopyBackwardTextures(IDirect3DTexture9** _First, IDirect3DTexture9** _Last, IDirect3DTexture9** _Dest)
	{
		std._Scalar_ptr_iterator_tag category = PtrCategory(_First, _Dest);
		IDirect3DTexture9** result = CopyBackwardTexturesScalar(_First, _Last, _Dest, category);
		return result;
	}

	/// <summary>
	/// The byte size is _Count * 4 in uint arithmetic, so counts above 1073741823 would wrap;
	/// TextureVectorMaxSize caps requests at that value.
	/// </summary>
	public static unsafe IDirect3DTexture9** AllocateTextures(uint _Count, IDirect3DTexture9** unused)
	{
		void* result = @new(_Count * 4u);
		return (IDirect3DTexture9**)result;
	}

	[SpecialName]
	public static unsafe std.bs* EnemyNodePtrAllocatorConstruct(std.bs* self, std.au* other)
	{
		return self;
	}

	/// <summary>
	/// Each node is 68 bytes: 8 bytes of links plus a 60-byte Enemy.
	/// </summary>
	public static unsafe std.av._Node* AllocateEnemyNodes(uint _Count, std.av._Node* unused)
	{
		void* result = @new(_Count * 68u);
		return (std.av._Node*)result;
	}

	/// <summary>
	/// Placement new returns _Ptr itself, so the null check passes whenever _Ptr is not null, and
	/// *_Val is then written into that slot.
	/// </summary>
	public static unsafe void ConstructEnemyNodePtr(std.av._Node** _Ptr, std.av._Node** _Val)
	{
		std.av._Node** slot = (std.av._Node**)@new(4u, _Ptr);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	/// <summary>
	/// Link fields are plain pointers and need no destruction.
	/// </summary>
	public static unsafe void DestroyEnemyNodePtr(std.av._Node** _Ptr)
	{
	}

	[SpecialName]
	public static unsafe std.bu* BlockNodePtrAllocatorConstruct(std.bu* self, std.aw* other)
	{
		return self;
	}

	/// <summary>
	/// Same 68-byte node size as the enemy list.
	/// </summary>
	public static unsafe std.ax._Node* AllocateBlockNodes(uint _Count, std.ax._Node* unused)
	{
		void* result = @new(_Count * 68u);
		return (std.ax._Node*)result;
	}

	/// <summary>
	/// Writes *_Val into the slot _Ptr through placement new.
	/// </summary>
	public static unsafe void ConstructBlockNodePtr(std.ax._Node** _Ptr, std.ax._Node** _Val)
	{
		std.ax._Node** slot = (std.ax._Node**)@new(4u, _Ptr);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	/// <summary>
	/// Link fields need no destruction.
	/// </summary>
	public static unsafe void DestroyBlockNodePtr(std.ax._Node** _Ptr)
	{
	}

	/// <summary>
	/// Copies the OBJ range into uninitialised storage at _Ptr and returns the end of the copy.
	/// </summary>
	public static unsafe OBJ* ObjVectorUmove(std.az* self, OBJ* _First, OBJ* _Last, OBJ* _Ptr)
	{
		OBJ* result = UninitializedCopyObjs(_First, _Last, _Ptr, (std.ay*)self);
		return result;
	}

	/// <summary>
	/// 44 bytes per OBJ; ObjAllocatorMaxSize keeps _Count * 44 within a uint.
	/// </summary>
	public static unsafe OBJ* AllocateObjs(uint _Count, OBJ* unused)
	{
		void* result = @new(_Count * 44u);
		return (OBJ*)result;
	}

	/// <summary>
	/// Bytes map to themselves; the conversion table arguments are ignored.
	/// </summary>
	public static unsafe sbyte MaklocByte(sbyte _Byte, sbyte* unused1, _Cvtvec* unused2)
	{
		sbyte result = _Byte;
		return result;
	}

	/// <summary>
	/// The node allocator holds no state.
	/// </summary>
	[SpecialName]
	public static unsafe std.bf* EnemyNodeAllocatorConstruct(std.bf* self, std.au* other)
	{
		return self;
	}

	[SpecialName]
	public static unsafe std.bh* BlockNodeAllocatorConstruct(std.bh* self, std.aw* other)
	{
		return self;
	}

	/// <summary>
	/// Deleting-destructor pattern: LocaleDestroy runs in every case and the memory is freed only
	/// when bit 0 of flags is set.
	/// </summary>
	public static unsafe void* LocaleDelete(std.locale* self, uint flags)
	{
		LocaleDestroy(self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		std.locale* result = self;
		return result;
	}

	/// <summary>
	/// Operator-style append of a whole string.
	/// </summary>
	public static unsafe std.@string* StringAppendOp(std.@string* self, std.@string* _Right)
	{
		std.@string* result = StringAppend(self, _Right);
		return result;
	}

	/// <summary>
	/// Operator-style append of a zero-terminated character array.
	/// </summary>
	public static unsafe std.@string* StringAppendOp(std.@string* self, sbyte* _Ptr)
	{
		std.@string* result = StringAppend(self, _Ptr);
		return result;
	}

	/// <summary>
	/// uint.MaxValue as the count means the rest of _Right; it is clamped inside.
	/// </summary>
	public static unsafe std.@string* StringAppend(std.@string* self, std.@string* _Right)
	{
		std.@string* result = StringAppend(self, _Right, 0u, uint.MaxValue);
		return result;
	}

	/// <summary>
	/// The length comes from strlen, so _Ptr must be zero-terminated.
	/// </summary>
	public static unsafe std.@string* StringAppend(std.@string* self, sbyte* _Ptr)
	{
		std.@string* result = StringAppend(self, _Ptr, CharLength(_Ptr));
		return result;
	}

	/// <summary>
	/// Returns an empty scalar tag whose only role is to pick the memmove and plain-assignment
	/// overloads.
	/// </summary>
	public static unsafe std._Scalar_ptr_iterator_tag PtrCategory(IDirect3DTexture9** unused1, IDirect3DTexture9** unused2)
	{
		std._Scalar_ptr_iterator_tag category = default(std._Scalar_ptr_iterator_tag);
		return category;
	}

	/// <summary>
	/// Plain assignment fill; the allocator and tag are not used.
	/// </summary>
	public static unsafe void UninitializedFillTexturesScalar(IDirect3DTexture9** _First, uint _Count, IDirect3DTexture9** _Val, std.ar* unused1, std._Scalar_ptr_iterator_tag unused2)
	{
		FillTexturesN(_First, _Count, _Val);
	}

	/// <summary>
	/// Returns an empty non-scalar tag for OBJ pointers, which selects the element-by-element
	/// overloads.
	/// </summary>
	public static unsafe std._Nonscalar_ptr_iterator_tag ObjPtrCategory(OBJ** unused1, OBJ** unused2)
	{
		std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
		return category;
	}

	/// <summary>
	/// Empty: texture pointers are not released when a range is destroyed.
	/// </summary>
	public static unsafe void DestroyTextureRange(IDirect3DTexture9** _First, IDirect3DTexture9** _Last, std.ar* _Al, std._Scalar_ptr_iterator_tag unused)
	{
	}

	/// <summary>
	/// Tag dispatch to the memmove-based copy.
	/// </summary>
	public static unsafe IDirect3DTexture9** UninitializedCopyTextures(IDirect3DTexture9** _First, IDirect3DTexture9** _Last, IDirect3DTexture9** _Dest, std.ar* _Al)
	{
		std._Scalar_ptr_iterator_tag category = PtrCategory(_First, _Dest);
		IDirect3DTexture9** result = UninitializedCopyTexturesScalar(_First, _Last, _Dest, _Al, category);
		return result;
	}

	/// <summary>
	/// Copies [_First, _Last) so it ends just before _Dest and returns the new start, _Dest minus
	/// count slots: three pointers with _Dest at 0x2010 land at 0x2004..0x2010 and 0x2004 is
	/// returned. memmove handles overlapping ranges.
	/// </summary>
	public static unsafe IDirect3DTexture9** CopyBackwardTexturesScalar(IDirect3DTexture9** _First, IDirect3DTexture9** _Last, IDirect3DTexture9** _Dest, std._Scalar_ptr_iterator_tag unused)
	{
		int count = (int)((nint)_Last - (nint)_First >> 2);
		void* result = memmove((void*)((nint)_Dest - count * 4), _First, (uint)(count * 4));
		return (IDirect3DTexture9**)result;
	}

	/// <summary>
	/// Steps 44 bytes at a time and calls the element destroy for each; DestroyObj has an empty
	/// body.
	/// </summary>
	public static unsafe void DestroyObjRange(OBJ* _First, OBJ* _Last, std.ay* _Al, std._Nonscalar_ptr_iterator_tag unused)
	{
		for (; _First != _Last; _First = (OBJ*)((byte*)_First + 44))
		{
			ObjAllocatorDestroyElement(_Al, _First);
		}
	}

	/// <summary>
	/// Copy-constructs *_Val into _Ptr through ConstructObj.
	/// </summary>
	public static unsafe void ObjAllocatorConstructElement(std.ay* self, OBJ* _Ptr, OBJ* _Val)
	{
		ConstructObj(_Ptr, _Val);
	}

	public static unsafe void ObjAllocatorDestroyElement(std.ay* self, OBJ* _Ptr)
	{
		DestroyObj(_Ptr);
	}

	/// <summary>
	/// Writes *_Val into _Count consecutive slots; a count of 0 writes nothing.
	/// </summary>
	public static unsafe void FillTexturesN(IDirect3DTexture9** _First, uint _Count, IDirect3DTexture9** _Val)
	{
		for (; 0u < _Count; _Count--, _First++)
		{
			*_First = *_Val;
		}
	}

	/// <summary>
	/// One memmove of count * 4 bytes, returning _Dest plus that many bytes, the end of the copy.
	/// </summary>
	public static unsafe IDirect3DTexture9** UninitializedCopyTexturesScalar(IDirect3DTexture9** _First, IDirect3DTexture9** _Last, IDirect3DTexture9** _Dest, std.ar* unused1, std._Scalar_ptr_iterator_tag unused2)
	{
		uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
		nint end = (nint)memmove(_Dest, _First, count * 4u) + (int)(count * 4u);
		return (IDirect3DTexture9**)end;
	}

	/// <summary>
	/// Empty: OBJ elements need no cleanup.
	/// </summary>
	public static unsafe void DestroyObj(OBJ* _Ptr)
	{
	}

	/// <summary>
	/// Layout: DC at +0, bitmap at +4, pixel pointer at +8, saved object at +12, width and height
	/// at +16 and +20, 1000 particles of 36 bytes from +24 to +36024, origin at +36024 and +36028,
	/// and a double at +36040 used in FireUpdate's vertical formula. Only the life field of each
	/// particle is cleared, which marks every slot as free.
	/// </summary>
	[SpecialName]
	public static unsafe CCreateFire* FireConstruct(CCreateFire* self)
	{
		*(HDC__**)self = null;
		*(HBITMAP__**)((byte*)self + 4) = null;
		*(IDirect3DTexture9***)((byte*)self + 12) = null;
		for (int i = 0; i < 1000; i++)
		{
			*(int*)((byte*)self + 24 + i * 36 + 8) = 0;
		}
		*(double*)((byte*)self + 36040) = 9.800000190734863;
		return self;
	}

	/// <summary>
	/// The object saved at +12 is selected back before the bitmap is deleted, since GDI will not
	/// delete a bitmap still selected into a DC; the DC goes last. Each handle is nulled, so a
	/// repeat call does nothing.
	/// </summary>
	public static unsafe void FireRelease(CCreateFire* self)
	{
		if (*(HDC__**)self != null)
		{
			if (*(HBITMAP__**)((byte*)self + 4) != null)
			{
				SelectObject(*(HDC__**)self, *(void**)((byte*)self + 12));
				DeleteObject(*(HBITMAP__**)((byte*)self + 4));
				*(HBITMAP__**)((byte*)self + 4) = null;
			}
			DeleteDC(*(HDC__**)self);
			*(HDC__**)self = null;
		}
	}

	/// <summary>
	/// On success the origin is set to half the stored width (&gt;&gt; 1) and the full stored
	/// height, the bottom centre: a 640 x 480 buffer gives (320, 480).
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool FireCreate(CCreateFire* self, int width, int height)
	{
		int created;
		if (!FireCreateBuffer(self, width, height))
		{
			created = 0;
		}
		else
		{
			FireSetOrigin(self, *(int*)((byte*)self + 16) >> 1, *(int*)((byte*)self + 20));
			created = 1;
		}
		return created != 0;
	}

	/// <summary>
	/// One byte per pixel: width * height bytes from the pixel pointer at +8 are zeroed.
	/// </summary>
	public static unsafe void FireClear(CCreateFire* self)
	{
		byte* pixels = *(byte**)((byte*)self + 8);
		memset(pixels, 0, (uint)(*(int*)((byte*)self + 16) * *(int*)((byte*)self + 20)));
	}

	/// <summary>
	/// Does nothing without a DC or when the source start lies outside the buffer. Width and height
	/// are clipped to the buffer edge, then a sub-rectangle trimmed by 20 px left and 60 px top and
	/// shrunk by 40 and 42 is stretched to width x height at dy - 80. A 640 x 480 buffer with sx =
	/// sy = 0 copies (20, 60) 600 x 438 to (dx, dy - 80) at 640 x 480.
	/// </summary>
	public static unsafe void FireDraw(CCreateFire* self, HDC__* hdc, int dx, int dy, int width, int height, int sx, int sy)
	{
		if (*(HDC__**)self != null)
		{
			int bufferWidth = *(int*)((byte*)self + 16);
			int bufferHeight = *(int*)((byte*)self + 20);
			if (sx < bufferWidth && sy < bufferHeight)
			{
				int right = sx + width;
				int bottom = sy + height;
				if (right >= bufferWidth)
				{
					width = bufferWidth - sx;
				}
				if (bottom >= bufferHeight)
				{
					height = bufferHeight - sy;
				}
				StretchBlt(hdc, dx, dy - 80, width, height, *(HDC__**)self, sx + 20, sy + 60, width - 40, height - 42, 13369376u);
			}
		}
	}

	/// <summary>
	/// The origin is added to every particle's x; its y value is stored but FireUpdate uses the
	/// fixed start height 520 instead.
	/// </summary>
	public static unsafe void FireSetOrigin(CCreateFire* self, int sx, int sy)
	{
		*(int*)((byte*)self + 36024) = sx;
		*(int*)((byte*)self + 36028) = sy;
	}

	/// <summary>
	/// The pixel buffer is cleared once, then 41 passes run with a horizontal offset from -300 to
	/// 300 in steps of 15. Each pass spawns up to PtCou particles into free slots, advances every
	/// live particle and draws it, so live particles move and are drawn 41 times per call.
	/// </summary>
	public static unsafe void FireUpdate(CCreateFire* self, int PtCou, int PtLife, [MarshalAs(UnmanagedType.U1)] bool sFlag, double wind)
	{
		if (*(byte**)((byte*)self + 8) != null)
		{
			FireClear(self);
			for (int offset = -300; offset <= 300; offset += 15)
			{
				int remaining = PtCou;
				byte* particle = (byte*)self + 24;
				for (int i = 0; i < 1000; i++)
				{
					// A free slot gets life PtLife + 0..31, x speed -31..32, upward speed 32..63,
					// start x of offset plus -7..8 relative to the origin, start height 520, time
					// 0 and scale 1.
					if (*(int*)(particle + 8) == 0)
					{
						*(int*)(particle + 8) = PtLife + (rand() & 0x1F);
						int speedX = 32 - (rand() & 0x3F);
						int speedY = (rand() & 0x1F) + 32;
						*(float*)particle = speedX;
						*(float*)(particle + 4) = speedY;
						*(float*)(particle + 12) = (float)(8 - (rand() & 0xF)) + (float)offset;
						*(float*)(particle + 20) = *(float*)(particle + 12) + *(int*)((byte*)self + 36024);
						*(float*)(particle + 16) = 520f;
						*(float*)(particle + 24) = 520f;
						*(float*)(particle + 28) = 0f;
						*(float*)(particle + 32) = 1f;
						// With PtCou 0 the counter drops to -1 and never reaches 0, so every free
						// slot is filled in that pass.
						remaining--;
						if (remaining == 0)
						{
							break;
						}
					}
					particle += 36;
				}
				// The stored constant times 0.8 over 2; with the value 9.8 set by FireConstruct
				// this is 3.92.
				double halfGravity = *(double*)((byte*)self + 36040) * 0.800000011920929 / 2d;
				particle = (byte*)self + 24;
				for (int i = 0; i < 1000; i++)
				{
					if (*(int*)(particle + 8) > 0)
					{
						double elapsed = *(float*)(particle + 28);
						// x = origin + (start x + t * vx) * scale; the start x then drifts by wind
						// for the next step, so wind affects the following position, not this one.
						double posX = *(float*)(particle + 12) + elapsed * *(float*)particle;
						posX = *(int*)((byte*)self + 36024) + posX * *(float*)(particle + 32);
						*(float*)(particle + 12) = *(float*)(particle + 12) + (float)wind;
						// Height falls from 520 by vy * t minus halfGravity * t^2: vy 40 at t = 1
						// gives 520 - (40 - 3.92) = 483.92.
						double posY = *(float*)(particle + 16) - (*(float*)(particle + 4) * elapsed - halfGravity * elapsed * elapsed);
						*(float*)(particle + 20) = (float)posX;
						*(float*)(particle + 24) = (float)posY;
						*(int*)(particle + 8) = *(int*)(particle + 8) - 1;
						*(float*)(particle + 28) = *(float*)(particle + 28) + 0.04f;
						// With sFlag set the scale shrinks by 0.015 per step while positive,
						// pulling particles toward the origin over about 67 steps.
						if (sFlag && *(float*)(particle + 32) > 0f)
						{
							*(float*)(particle + 32) = *(float*)(particle + 32) - 0.015f;
						}
					}
					else
					{
						*(int*)(particle + 8) = 0;
					}
					particle += 36;
				}
				particle = (byte*)self + 24;
				for (int i = 0; i < 1000; i++)
				{
					if (*(int*)(particle + 8) != 0)
					{
						int drawX = (int)*(float*)(particle + 20);
						int drawY = (int)*(float*)(particle + 24);
						// Reads the life of slot i by index, the same value as particle + 8 at
						// this point in the loop.
						int life = *(int*)((byte*)self + 24 + i * 36 + 8);
						FireDrawParticle(self, drawX, drawY, life);
					}
					particle += 36;
				}
			}
		}
	}

	/// <summary>
	/// Device pointer at +0 and buffer at +4 start null so that release can tell what was created.
	/// </summary>
	[SpecialName]
	public static unsafe SoundObject* SoundObjectConstruct(SoundObject* self)
	{
		*(IDirectSound8**)self = null;
		*(IDirectSoundBuffer8**)((byte*)self + 4) = null;
		return self;
	}

	/// <summary>
	/// Cleanup is entirely delegated to SoundObjectRelease.
	/// </summary>
	public static unsafe void SoundObjectDestroy(SoundObject* self)
	{
		SoundObjectRelease(self);
	}

	public static unsafe IDirectSound8* SoundObjectGetDevice(SoundObject* self)
	{
		IDirectSound8* result = *(IDirectSound8**)self;
		return result;
	}

	/// <summary>
	/// Both fields start null before anything is loaded.
	/// </summary>
	[SpecialName]
	public static unsafe SoundBuffer* SoundBufferConstruct(SoundBuffer* self)
	{
		*(IDirectSoundBuffer8***)self = null;
		*(sbyte**)((byte*)self + 4) = null;
		return self;
	}

	/// <summary>
	/// Cleanup is delegated to SoundBufferRelease.
	/// </summary>
	public static unsafe void SoundBufferDestroy(SoundBuffer* self)
	{
		SoundBufferRelease(self);
	}

	/// <summary>
	/// All three interface pointers start null.
	/// </summary>
	[SpecialName]
	public static unsafe MusicObject* MusicObjectConstruct(MusicObject* self)
	{
		*(void***)self = null;
		*(void***)((byte*)self + 4) = null;
		*(void**)((byte*)self + 8) = null;
		return self;
	}

	/// <summary>
	/// Cleanup is delegated to MusicObjectRelease.
	/// </summary>
	public static unsafe void MusicObjectDestroy(MusicObject* self)
	{
		MusicObjectRelease(self);
	}

	/// <summary>
	/// Loads from the file name pointer at +28 of the structure with type 0 and flags 16 passed
	/// through, and stores the handle in the first field; a failed load stores null.
	/// </summary>
	public static unsafe void LoadBMP(_BITMAP* bmpdata)
	{
		*(void**)bmpdata = LoadImageA(null, *(sbyte**)((byte*)bmpdata + 28), 0u, 0, 0, 16u);
	}

	/// <summary>
	/// Only the int at +40 is initialised; the rest of the OBJ is left as found.
	/// </summary>
	[SpecialName]
	public static unsafe OBJ* ObjInit(OBJ* self)
	{
		*(int*)((byte*)self + 40) = 0;
		return self;
	}

	/// <summary>
	/// The frame index at +52 selects a quarter of the texture width, [0.25 * frame, 0.25 * (frame
	/// + 1)]. While the active flag at +124 is set, every 11th call advances the frame as frame % 4
	/// + 1, so 0 -&gt; 1 -&gt; 2 -&gt; 3 -&gt; 4; reaching 4 resets the frame and the tick counter
	/// and clears the active flag, which takes 44 calls from frame 0. ThrowTicks is one counter
	/// shared by every Throw object.
	/// </summary>
	public static unsafe void ThrowAnimate(Throw* self)
	{
		*(float*)((byte*)self + 28) = 0.25f * *(int*)((byte*)self + 52);
		ObjSetTexture((OBJ*)((byte*)self + 8), 0.25f * (*(int*)((byte*)self + 52) + 1), 1f, *(int*)((byte*)self + 4));
		if (*((byte*)self + 124) != 0)
		{
			ThrowTicks++;
			if (ThrowTicks % 11 == 0)
			{
				*(int*)((byte*)self + 52) = *(int*)((byte*)self + 52) % 4;
				*(int*)((byte*)self + 52) = *(int*)((byte*)self + 52) + 1;
				// Frames 1 and 3 record a position at +128 and +132 from the object's position at
				// +8 and +12, raised by 32 px, or by 96 px when the mode at +56 is 6; frame 3 also
				// sets the flag at +125.
				if (*(int*)((byte*)self + 56) != 6)
				{
					if (*(int*)((byte*)self + 52) == 1)
					{
						*(float*)((byte*)self + 132) = *(float*)((byte*)self + 12) - 32f;
						*(float*)((byte*)self + 128) = *(float*)((byte*)self + 8);
					}
					else if (*(int*)((byte*)self + 52) == 3)
					{
						*(float*)((byte*)self + 132) = *(float*)((byte*)self + 12) - 32f;
						*(float*)((byte*)self + 128) = *(float*)((byte*)self + 8) - 32f;
					}
					if (*(int*)((byte*)self + 52) == 4)
					{
						*(int*)((byte*)self + 52) = 0;
						ThrowTicks = 0;
						*(sbyte*)((byte*)self + 124) = 0;
					}
					else if (*(int*)((byte*)self + 52) == 3)
					{
						*(sbyte*)((byte*)self + 125) = 1;
					}
				}
				else
				{
					if (*(int*)((byte*)self + 52) == 1)
					{
						*(float*)((byte*)self + 132) = *(float*)((byte*)self + 12) - 96f;
						*(float*)((byte*)self + 128) = *(float*)((byte*)self + 8);
					}
					else if (*(int*)((byte*)self + 52) == 3)
					{
						*(float*)((byte*)self + 132) = *(float*)((byte*)self + 12) - 96f;
						*(float*)((byte*)self + 128) = *(float*)((byte*)self + 8) - 32f;
					}
					if (*(int*)((byte*)self + 52) == 4)
					{
						*(int*)((byte*)self + 52) = 0;
						ThrowTicks = 0;
						*(sbyte*)((byte*)self + 124) = 0;
					}
					else if (*(int*)((byte*)self + 52) == 3)
					{
						*(sbyte*)((byte*)self + 125) = 1;
					}
				}
			}
		}
		ThrowSetHeldSprite(self);
	}

	/// <summary>
	/// Moves down 4 px per call while y is below 900, so it can overshoot: 899 becomes 903.
	/// </summary>
	public static unsafe void ThrowFall(Throw* self)
	{
		if (*(float*)((byte*)self + 12) < 900f)
		{
			*(float*)((byte*)self + 12) = *(float*)((byte*)self + 12) + 4f;
		}
	}

	/// <summary>
	/// Sets the active flag, clears the flag at +172 and stores the mode; the frame index and tick
	/// counter are left as they are.
	/// </summary>
	public static unsafe void ThrowStart(Throw* self, int value)
	{
		*(sbyte*)((byte*)self + 124) = 1;
		*(sbyte*)((byte*)self + 172) = 0;
		*(int*)((byte*)self + 56) = value;
	}

	/// <summary>
	/// Width is stored at +16, written by SetSize.
	/// </summary>
	public static unsafe int GetWidth(jlib.Control* self)
	{
		int result = *(int*)((byte*)self + 16);
		return result;
	}

	/// <summary>
	/// Height is stored at +20, written by SetSize.
	/// </summary>
	public static unsafe int GetHeight(jlib.Control* self)
	{
		int result = *(int*)((byte*)self + 20);
		return result;
	}

	/// <summary>
	/// Stores the handle that GetHwnd and SetSize read.
	/// </summary>
	public static unsafe void SetHwnd(jlib.Control* self, HWND__* hWnd)
	{
		*(HWND__**)self = hWnd;
	}

	public static unsafe void FrameInitHook(jlib.DxFrame* self)
	{
	}

	public static unsafe void FrameUpdateHook(jlib.DxFrame* self)
	{
	}

	public static unsafe void FrameRenderHook(jlib.DxFrame* self)
	{
	}

	/// <summary>
	/// Only the string at +24 is constructed; the window handle and size fields keep whatever the
	/// memory held.
	/// </summary>
	[SpecialName]
	public static unsafe jlib.Control* ControlConstruct(jlib.Control* self)
	{
		StringConstruct((std.@string*)((byte*)self + 24));
		return self;
	}

	/// <summary>
	/// Releases the string at +24, the only member ControlConstruct sets up.
	/// </summary>
	public static unsafe void ControlDestroy(jlib.Control* self)
	{
		StringDestroy((std.@string*)((byte*)self + 24));
	}

	/// <summary>
	/// Hands every message to the default window procedure, so this frame adds no message handling
	/// of its own.
	/// </summary>
	public static unsafe int FrameWindowProc(jlib.DxFrame* self, HWND__* hwnd, uint iMsg, uint wParam, int lParam)
	{
		int result = DefWindowProcA(hwnd, iMsg, wParam, lParam);
		return result;
	}

	/// <summary>
	/// Zeroes the 10 x 20 playfield and writes 1 into its border: column 10 of every row (offset
	/// +40) and row 20 (offset 880 = 20 * 44). The border makes MapGet at x = 10 or y = 20 read as
	/// solid, since blocks and enemies treat 1..98 as occupied.
	/// </summary>
	[SpecialName]
	public static unsafe C_map* MapConstruct(C_map* self)
	{
		for (sbyte row = 0; row < 20; row++)
		{
			for (sbyte col = 0; col < 10; col++)
			{
				*(int*)((byte*)self + row * 44 + col * 4) = 0;
				*(int*)((byte*)self + 880 + col * 4) = 1;
				*(int*)((byte*)self + row * 44 + 40) = 1;
			}
		}
		return self;
	}

	/// <summary>
	/// Writes outside columns 0..9 and rows 0..19 are dropped, so the border cells cannot be
	/// changed through MapSet.
	/// </summary>
	public static unsafe void MapSet(C_map* map, int x, int y, int code)
	{
		if (x < 10 && x >= 0 && y >= 0 && y < 20)
		{
			*(int*)((byte*)map + y * 44 + x * 4) = code;
		}
	}

	/// <summary>
	/// Like MapConstruct but leaves column 10 untouched, refreshing only the bottom border row.
	/// </summary>
	public static unsafe void MapReset(C_map* self)
	{
		for (sbyte row = 0; row < 20; row++)
		{
			for (sbyte col = 0; col < 10; col++)
			{
				*(int*)((byte*)self + row * 44 + col * 4) = 0;
				*(int*)((byte*)self + 880 + col * 4) = 1;
			}
		}
	}

	/// <summary>
	/// Clears every playfield cell of the shared Map through MapSet, which leaves the border in
	/// place.
	/// </summary>
	public static unsafe void MapClear()
	{
		for (sbyte row = 0; row < 20; row++)
		{
			for (sbyte col = 0; col < 10; col++)
			{
				MapSet(Map, col, row, 0);
			}
		}
	}

	/// <summary>
	/// Fields: pixel y at +4, falling flag at +44, kind 1..6 at +48, grid column at +52 and row at
	/// +56. A falling block drops 4 px per call and moves one grid row whenever (y - 105) is a
	/// multiple of 32, i.e. every 8 calls, clearing its old cells and writing its kind into the new
	/// ones. It lands when a cell below holds 1..98 (empty 0 and enemy 100 do not count) or its
	/// bottom reaches row 19.
	/// </summary>
	public static unsafe void BlockUpdate(BLOCK* self)
	{
		if (*(int*)((byte*)self + 44) != 0)
		{
			*(float*)((byte*)self + 4) = *(float*)((byte*)self + 4) + 4f;
			int kind = *(int*)((byte*)self + 48);
			kind--;
			switch (kind)
			{
				// Kind 1 covers two cells side by side and rewrites them on every call, so cells
				// cleared by anything else are restored.
				case 0:
					if ((int)(*(float*)((byte*)self + 4) - 105f) % 32 == 0)
					{
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
						MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), 0);
						*(int*)((byte*)self + 56) = *(int*)((byte*)self + 56) + 1;
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
						MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					}
					if ((MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) >= 1 && MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) < 99) || ((MapGet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56) + 1) >= 1 && MapGet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56) + 1) < 99) || *(int*)((byte*)self + 56) == 19))
					{
						*(int*)((byte*)self + 44) = 0;
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
						MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					}
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					break;
				// Kind 2 has the same two-cell shape but only writes cells on grid steps and on
				// landing.
				case 1:
					if ((int)(*(float*)((byte*)self + 4) - 105f) % 32 == 0)
					{
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
						MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), 0);
						*(int*)((byte*)self + 56) = *(int*)((byte*)self + 56) + 1;
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
						MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					}
					if ((MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) >= 1 && MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) < 99) || ((MapGet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56) + 1) >= 1 && MapGet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56) + 1) < 99) || *(int*)((byte*)self + 56) == 19))
					{
						*(int*)((byte*)self + 44) = 0;
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
						MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					}
					break;
				// Kind 3 covers three cells in a row and lands if any of the three cells below is
				// occupied.
				case 2:
					if ((int)(*(float*)((byte*)self + 4) - 105f) % 32 == 0)
					{
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
						MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), 0);
						MapSet(Map, *(int*)((byte*)self + 52) + 2, *(int*)((byte*)self + 56), 0);
						*(int*)((byte*)self + 56) = *(int*)((byte*)self + 56) + 1;
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
						MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
						MapSet(Map, *(int*)((byte*)self + 52) + 2, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					}
					if ((MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) >= 1 && MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) < 99) || ((MapGet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56) + 1) >= 1 && MapGet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56) + 1) < 99) || ((MapGet(Map, *(int*)((byte*)self + 52) + 2, *(int*)((byte*)self + 56) + 1) > 0 && MapGet(Map, *(int*)((byte*)self + 52) + 2, *(int*)((byte*)self + 56) + 1) < 99) || *(int*)((byte*)self + 56) == 19)))
					{
						*(int*)((byte*)self + 44) = 0;
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
						MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
						MapSet(Map, *(int*)((byte*)self + 52) + 2, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					}
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					MapSet(Map, *(int*)((byte*)self + 52) + 2, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					break;
				// Kind 4 writes 0 instead of its kind, clearing the cells it passes through and
				// the cell where it lands.
				case 3:
					if ((int)(*(float*)((byte*)self + 4) - 105f) % 32 == 0)
					{
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
						*(int*)((byte*)self + 56) = *(int*)((byte*)self + 56) + 1;
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
					}
					if ((MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) >= 1 && MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) < 99) || *(int*)((byte*)self + 56) == 19)
					{
						*(int*)((byte*)self + 44) = 0;
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
					}
					break;
				// Kind 5 is a single cell marked with its kind.
				case 4:
					if ((int)(*(float*)((byte*)self + 4) - 105f) % 32 == 0)
					{
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
						*(int*)((byte*)self + 56) = *(int*)((byte*)self + 56) + 1;
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					}
					if ((MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) >= 1 && MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) < 99) || *(int*)((byte*)self + 56) == 19)
					{
						*(int*)((byte*)self + 44) = 0;
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					}
					break;
				// Kind 6 is three cells stacked vertically; the cell checked is row + 3 and it
				// stops at row 17 so that its lowest cell sits on row 19.
				case 5:
					if ((int)(*(float*)((byte*)self + 4) - 105f) % 32 == 0)
					{
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1, 0);
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 2, 0);
						*(int*)((byte*)self + 56) = *(int*)((byte*)self + 56) + 1;
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1, *(int*)((byte*)self + 48));
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 2, *(int*)((byte*)self + 48));
					}
					if ((MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 3) >= 1 && MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 3) < 99) || *(int*)((byte*)self + 56) == 17)
					{
						*(int*)((byte*)self + 44) = 0;
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1, *(int*)((byte*)self + 48));
						MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 2, *(int*)((byte*)self + 48));
					}
					break;
			}
		}
		else
		{
			// A landed block rewrites its cells every call, restoring them if an enemy or a reset
			// cleared them; kind 4 keeps writing 0.
			int kind = *(int*)((byte*)self + 48);
			kind--;
			switch (kind)
			{
				case 0:
				case 1:
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					break;
				case 2:
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					MapSet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					MapSet(Map, *(int*)((byte*)self + 52) + 2, *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					break;
				case 3:
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
					break;
				case 4:
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					break;
				case 5:
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), *(int*)((byte*)self + 48));
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1, *(int*)((byte*)self + 48));
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 2, *(int*)((byte*)self + 48));
					break;
			}
		}
	}

	/// <summary>
	/// Fields: pixel x at +0, pixel y at +4, sprite index at +36, facing at +44 (1 or 2), state at
	/// +48, column at +52, row at +56. New moves are chosen only in state 0; states 1 to 4 move one
	/// pixel step per call and return to 0 after a full grid cell, state 5 counts the sprite up to
	/// 13, and state 6 does nothing.
	/// </summary>
	public static unsafe void EnemyUpdate(Enemy* self)
	{
		if (*(int*)((byte*)self + 48) == 0 && *(int*)((byte*)self + 48) < 5)
		{
			bool decided = false;
			// First choice: facing 1 with the cell below empty (0) or holding an enemy (100)
			// starts a fall (state 4).
			if (MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) == 0 || MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) == 100)
			{
				if (*(sbyte*)((byte*)self + 44) == 1)
				{
					*(int*)((byte*)self + 48) = 4;
					decided = true;
				}
			}
			if (!decided)
			{
				// Otherwise an open cell to the right (0 or 100) sets state 1 and facing 1; the
				// third clause repeats the first two tests and never changes the result.
				if (MapGet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56)) == 0 || MapGet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56)) == 100 || ((MapGet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56)) == 0 || MapGet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56)) == 100) && *(sbyte*)((byte*)self + 44) == 1))
				{
					*(int*)((byte*)self + 48) = 1;
					*(sbyte*)((byte*)self + 44) = 1;
				}
				else
				{
					// Otherwise a solid cell above (1..98) gives state 3, moving left with facing
					// 2, when the cell below is solid or the enemy is not facing 1.
					if (MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) - 1) > 0 && MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) - 1) < 99)
					{
						if ((MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) != 0 && MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) != 100) || *(sbyte*)((byte*)self + 44) != 1)
						{
							*(int*)((byte*)self + 48) = 3;
							*(sbyte*)((byte*)self + 44) = 2;
							decided = true;
						}
					}
					// With no move chosen yet, an open cell above gives state 2, climbing up, with
					// facing 2.
					if (!decided && (MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) - 1) == 0 || MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) - 1) == 100 || ((MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) - 1) == 0 || MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) - 1) == 100) && *(sbyte*)((byte*)self + 44) == 2)))
					{
						*(int*)((byte*)self + 48) = 2;
						*(sbyte*)((byte*)self + 44) = 2;
					}
				}
			}
			// At column 0 or less with a solid cell above in column 0, the choice is overridden to
			// a fall with facing 1.
			if (*(int*)((byte*)self + 52) <= 0 && MapGet(Map, 0, *(int*)((byte*)self + 56) - 1) > 0 && MapGet(Map, 0, *(int*)((byte*)self + 56) - 1) < 99)
			{
				*(int*)((byte*)self + 48) = 4;
				*(sbyte*)((byte*)self + 44) = 1;
			}
			// At row 0 or less with an open cell to the right and facing other than 1, the choice
			// becomes a move right.
			if (*(int*)((byte*)self + 56) <= 0 && (MapGet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56)) == 0 || MapGet(Map, *(int*)((byte*)self + 52) + 1, *(int*)((byte*)self + 56)) == 100) && *(sbyte*)((byte*)self + 44) != 1)
			{
				*(int*)((byte*)self + 48) = 1;
				*(sbyte*)((byte*)self + 44) = 1;
			}
			// The sprite index follows the new state: right 5, up 4, left 7; a fall keeps the
			// current index.
			int newState = *(int*)((byte*)self + 48);
			switch (newState)
			{
				case 1:
					*(int*)((byte*)self + 36) = 5;
					break;
				case 2:
					*(int*)((byte*)self + 36) = 4;
					break;
				case 3:
					*(int*)((byte*)self + 36) = 7;
					break;
			}
		}
		else if (*(int*)((byte*)self + 48) == 5)
		{
			// State 5 advances the sprite index one per call up to 13 and then switches to state
			// 6, in which neither switch does anything.
			if (*(int*)((byte*)self + 36) < 13)
			{
				*(int*)((byte*)self + 36) = *(int*)((byte*)self + 36) + 1;
			}
			else
			{
				*(int*)((byte*)self + 48) = 6;
			}
		}
		int state = *(int*)((byte*)self + 48);
		state--;
		switch (state)
		{
			// Moving right: 1 px per call and one column every 32 calls, at x = 63 + 32k; the old
			// cell is cleared, the new one marked 100 and the state returns to 0.
			case 0:
				*(float*)self = *(float*)self + 1f;
				if ((int)(*(float*)self - 63f) % 32 == 0)
				{
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
					*(int*)((byte*)self + 52) = *(int*)((byte*)self + 52) + 1;
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 100);
					*(int*)((byte*)self + 48) = 0;
				}
				break;
			// Climbing: 1 px up per call, one row every 32 calls at y = 777 + 32k, then back to
			// state 0.
			case 1:
				*(float*)((byte*)self + 4) = *(float*)((byte*)self + 4) - 1f;
				if ((int)(*(float*)((byte*)self + 4) - 745f - 32f) % 32 == 0)
				{
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
					*(int*)((byte*)self + 56) = *(int*)((byte*)self + 56) - 1;
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 100);
					*(int*)((byte*)self + 48) = 0;
				}
				break;
			// Moving left: 2 px per call, so one column every 16 calls; afterwards the enemy keeps
			// going left unless the cell above is open, in which case it switches to climbing.
			case 2:
				*(float*)self = *(float*)self - 2f;
				if ((int)(*(float*)self - 63f) % 32 == 0)
				{
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
					*(int*)((byte*)self + 52) = *(int*)((byte*)self + 52) - 1;
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 100);
					if (MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) - 1) == 0 || MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) - 1) == 100)
					{
						*(int*)((byte*)self + 48) = 2;
					}
				}
				break;
			// Falling: 4 px per call, one row every 8 calls; the state returns to 0 when the cell
			// below is solid or the row is not 19.
			case 3:
				*(float*)((byte*)self + 4) = *(float*)((byte*)self + 4) + 4f;
				if ((int)(*(float*)((byte*)self + 4) - 745f - 32f) % 32 == 0)
				{
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 0);
					*(int*)((byte*)self + 56) = *(int*)((byte*)self + 56) + 1;
					MapSet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56), 100);
					if ((MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) > 0 && MapGet(Map, *(int*)((byte*)self + 52), *(int*)((byte*)self + 56) + 1) < 99) || *(int*)((byte*)self + 56) != 19)
					{
						*(int*)((byte*)self + 48) = 0;
					}
				}
				break;
		}
	}

	/// <summary>
	/// An Enemy begins with an OBJ, so only the OBJ field at +40 is initialised here.
	/// </summary>
	[SpecialName]
	public static unsafe Enemy* EnemyConstruct(Enemy* self)
	{
		ObjInit((OBJ*)self);
		return self;
	}

	/// <summary>
	/// A BLOCK begins with an OBJ; the falling flag, kind and grid position are left for the caller
	/// to set.
	/// </summary>
	[SpecialName]
	public static unsafe BLOCK* BlockConstruct(BLOCK* self)
	{
		ObjInit((OBJ*)self);
		return self;
	}
}
