/*
 * Implements parts of the C++ standard library that the module calls: the string's terminator,
 * assign, append and growth rules, stream-buffer pointer access through indirect slots, stringbuf
 * contents, facet reference counts, OBJ range construction and the two node lists. Strings keep
 * their buffer at +4, size at +20 and capacity at +24. The lists keep a sentinel head node at +4
 * and a count at +8.
 */
using System;
using System.Runtime.CompilerServices;

// The C++ library's constants and internals that the module calls: strings, stream buffers, locales, vectors and lists.
internal partial class Module
{
	/// <summary>
	/// The largest unsigned value, used as "no position" and as the limit in StringAppend's length
	/// check.
	/// </summary>
	public static readonly uint StringNpos = uint.MaxValue;

	public static readonly uint DebugStringNpos = uint.MaxValue;

	public static readonly int _BADOFF = -1;

	public static readonly long _Fpz;

	public static readonly int _Stz;

	/// <summary>
	/// Keeps the stored size and the NUL at that index in step; the assign, append and reallocate
	/// paths all end here.
	/// </summary>
	public static unsafe void StringEos(std.@string* self, uint _Newsize)
	{
		*(uint*)((byte*)self + 20) = _Newsize;
		*(StringPtr(self) + _Newsize) = 0;
	}

	public static unsafe void DebugStringEos(std.aj* self, uint _Newsize)
	{
		*(uint*)((byte*)self + 20) = _Newsize;
		*(DebugStringPtr(self) + _Newsize) = 0;
	}

	[SpecialName]
	public static unsafe std.@string* StringConstruct(std.@string* self)
	{
		StringTidy(self, false, 0u);
		return self;
	}

	[SpecialName]
	public static unsafe std.@string* StringConstruct(std.@string* self, int _Ptr)
	{
		StringConstruct(self);
		StringAssign(self, (sbyte*)_Ptr);
		return self;
	}

	[SpecialName]
	public static unsafe std.aj* DebugStringConstruct(std.aj* self, std.aj* _Right)
	{
		DebugStringTidy(self, false, 0u);
		DebugStringAssign(self, _Right, 0u, DebugStringNpos);
		return self;
	}

	public static unsafe std.@string* StringAssign(std.@string* self, sbyte* _Ptr, uint _Count)
	{
		// When the source lies inside this string, it is assigned as a substring of itself, so
		// growing cannot free the bytes being copied.
		if (StringInside(self, _Ptr))
		{
			return StringAssign(self, self, (uint)(_Ptr - StringPtr(self)), _Count);
		}
		if (StringGrow(self, _Count, false))
		{
			CharCopy(StringPtr(self), _Ptr, _Count);
			StringEos(self, _Count);
		}
		return self;
	}

	public static unsafe std.@string* StringAppend(std.@string* self, sbyte* _Ptr, uint _Count)
	{
		if (StringInside(self, _Ptr))
		{
			return StringAppend(self, self, (uint)(_Ptr - StringPtr(self)), _Count);
		}
		// Throws before adding when size plus count would reach or pass npos. With size 10, any
		// count of 4294967285 or more throws.
		if (StringNpos - *(uint*)((byte*)self + 20) <= _Count)
		{
			StringThrowLengthError((std._String_base*)self);
		}
		uint newSize = *(uint*)((byte*)self + 20) + _Count;
		// An empty append never calls StringGrow and leaves the string as it was.
		if (0u < _Count && StringGrow(self, newSize, false))
		{
			CharCopy(StringPtr(self) + *(uint*)((byte*)self + 20), _Ptr, _Count);
			StringEos(self, newSize);
		}
		return self;
	}

	public static unsafe void StringReallocate(std.@string* self, uint _Newsize, uint _Oldlen)
	{
		uint reserved = *(uint*)((byte*)self + 24);
		// New capacity is the size with its low four bits set, so 20 becomes 31. If that is under
		// 1.5 times the old capacity, 1.5 times is used instead. With old capacity 40 and size 41,
		// 41 becomes 47; 47 / 3 = 15 < 20, so the capacity is 60.
		uint newReserved = _Newsize | 15u;
		if (StringMaxSize(self) < newReserved)
		{
			newReserved = _Newsize;
		}
		else if (newReserved / 3u < reserved / 2u && reserved <= StringMaxSize(self) - reserved / 2u)
		{
			newReserved = reserved + reserved / 2u;
		}
		// One extra byte holds the terminator. The old contents are copied before StringTidy frees
		// the old buffer.
		sbyte* storage = CharAllocatorAllocate((std.ah*)self, newReserved + 1);
		if (0u < _Oldlen)
		{
			CharCopy(storage, StringPtr(self), _Oldlen);
		}
		StringTidy(self, true, 0u);
		*(sbyte**)((byte*)self + 4) = storage;
		*(uint*)((byte*)self + 24) = newReserved;
		StringEos(self, _Oldlen);
	}

	public static unsafe void DebugStringReallocate(std.aj* self, uint _Newsize, uint _Oldlen)
	{
		StringReallocate((std.@string*)self, _Newsize, _Oldlen);
	}

	/// <summary>
	/// Each stream-buffer slot holds a pointer to the real pointer, hence the double dereference.
	/// </summary>
	public static unsafe sbyte* StreambufEback(std.streambuf* self)
	{
		return **(sbyte***)((byte*)self + 16);
	}

	public static unsafe sbyte* StreambufGptr(std.streambuf* self)
	{
		return **(sbyte***)((byte*)self + 32);
	}

	public static unsafe sbyte* StreambufPbase(std.streambuf* self)
	{
		return **(sbyte***)((byte*)self + 20);
	}

	public static unsafe sbyte* StreambufPptr(std.streambuf* self)
	{
		return **(sbyte***)((byte*)self + 36);
	}

	public static unsafe sbyte* StreambufEgptr(std.streambuf* self)
	{
		// The int at +48 counts characters left to read, so the end is the current position plus
		// that count. StreambufGbump moves both together.
		return StreambufGptr(self) + **(int**)((byte*)self + 48);
	}

	public static unsafe void StreambufGbump(std.streambuf* self, int _Off)
	{
		**(int**)((byte*)self + 48) -= _Off;
		**(sbyte***)((byte*)self + 32) += _Off;
	}

	public static unsafe void StreambufSetg(std.streambuf* self, sbyte* _First, sbyte* _Next, sbyte* _Last)
	{
		**(sbyte***)((byte*)self + 16) = _First;
		**(sbyte***)((byte*)self + 32) = _Next;
		**(int**)((byte*)self + 48) = (int)(_Last - _Next);
	}

	public static unsafe sbyte* StreambufEpptr(std.streambuf* self)
	{
		// Same scheme for writing: the int at +52 counts room left after the write position.
		return StreambufPptr(self) + **(int**)((byte*)self + 52);
	}

	public static unsafe void StreambufPbump(std.streambuf* self, int _Off)
	{
		**(int**)((byte*)self + 52) -= _Off;
		**(sbyte***)((byte*)self + 36) += _Off;
	}

	public static unsafe void StreambufSetp(std.streambuf* self, sbyte* _First, sbyte* _Last)
	{
		StreambufSetp(self, _First, _First, _Last);
	}

	public static unsafe void StreambufSetp(std.streambuf* self, sbyte* _First, sbyte* _Next, sbyte* _Last)
	{
		**(sbyte***)((byte*)self + 20) = _First;
		**(sbyte***)((byte*)self + 36) = _Next;
		**(int**)((byte*)self + 52) = (int)(_Last - _Next);
	}

	public static unsafe std.@string* StringbufStr(std.stringbuf* self, std.@string* result)
	{
		std.streambuf* buffer = (std.streambuf*)self;
		StringConstruct(result);
		// Reads the mode bits at +64. Without bit 2, the contents run from pbase to the larger of
		// pptr and the high mark at +60. Otherwise, without bit 4, they run from eback to egptr.
		// Else the result stays empty.
		if ((*(int*)((byte*)self + 64) & 2) == 0 && StreambufPptr(buffer) != null)
		{
			sbyte* high = (sbyte*)(*(int*)((byte*)self + 60));
			if (high < StreambufPptr(buffer))
			{
				high = StreambufPptr(buffer);
			}
			StringAssign(result, StreambufPbase(buffer), (uint)(high - StreambufPbase(buffer)));
		}
		else if ((*(int*)((byte*)self + 64) & 4) == 0 && StreambufGptr(buffer) != null)
		{
			StringAssign(result, StreambufEback(buffer), (uint)(StreambufEgptr(buffer) - StreambufEback(buffer)));
		}
		return result;
	}

	public static unsafe void StringStreamDestroy(std.stringstream* self)
	{
		// The stringbuf sits 72 bytes before the address passed in; its locale pointer is at +56
		// and its mutex at +4.
		std.stringbuf* buffer = (std.stringbuf*)((byte*)self - 72);
		StringbufTidy(buffer);
		LocaleFree(*(std.locale**)((byte*)buffer + 56));
		MutexDestroy((std._Mutex*)((byte*)buffer + 4));
	}

	public static unsafe void OstreamDestroy(std.ostream* self)
	{
	}

	public static unsafe void IosDestroy(std.ios* self)
	{
		IosBaseDestroy((std.ios_base*)self);
	}

	public static unsafe sbyte IosWiden(std.ios* self, int _Byte)
	{
		return (sbyte)_Byte;
	}

	public static unsafe void FacetIncref(int _Facet)
	{
		(*(uint*)((byte*)_Facet + 4))++;
	}

	public static unsafe std.locale.facet* FacetDecref(int _Facet)
	{
		uint* refs = (uint*)((byte*)_Facet + 4);
		// Counts of 0 and uint.MaxValue are left alone. The facet is returned for deletion only
		// when its count is 0: a count of 1 drops to 0 and is returned.
		if (0u < *refs && *refs < uint.MaxValue)
		{
			(*refs)--;
		}
		return (*refs == 0u) ? (std.locale.facet*)_Facet : null;
	}

	public static unsafe void FacetDelete(std.locale.facet* _Facet)
	{
		// Deletion goes through the facet's first table slot with flag 1.
		if (_Facet != null)
		{
			((delegate*<std.locale.facet*, uint, void*>)(**(void***)_Facet))(_Facet, 1u);
		}
	}

	public static unsafe void TextureVectorThrowLengthError(std.at* self)
	{
		throw new InvalidOperationException("vector<T> too long");
	}

	public static unsafe void ObjVectorThrowLengthError(std.az* self)
	{
		throw new InvalidOperationException("vector<T> too long");
	}

	public static unsafe void UninitializedFillObjs(OBJ* _First, uint _Count, OBJ* _Val, std.ay* _Al)
	{
		// Elements are 44 bytes apart, OBJ's size.
		for (; 0u < _Count; _Count--, _First = (OBJ*)((byte*)_First + 44))
		{
			ObjAllocatorConstructElement(_Al, _First, _Val);
		}
	}

	public static unsafe OBJ* UninitializedCopyObjs(OBJ* _First, OBJ* _Last, OBJ* _Dest, std.ay* _Al)
	{
		for (; _First != _Last; _First = (OBJ*)((byte*)_First + 44), _Dest = (OBJ*)((byte*)_Dest + 44))
		{
			ObjAllocatorConstructElement(_Al, _Dest, _First);
		}
		return _Dest;
	}

	public static unsafe void ConstructObj(OBJ* _Ptr, OBJ* _Val)
	{
		// Places the copy at _Ptr; it is skipped if the returned address is null.
		void* slot = @new(44u, _Ptr);
		if (slot != null)
		{
			memcpy(slot, _Val, 44u);
		}
	}

	public static unsafe void DestroyObjRange(OBJ* _First, OBJ* _Last, std.ay* _Al)
	{
		DestroyObjRange(_First, _Last, _Al, ObjPtrCategory(&_First, &_Last));
	}

	[SpecialName]
	public static unsafe std.r* EnemyListConstruct(std.r* self)
	{
		// The head node is a sentinel linked to itself both ways, so an empty list's begin equals
		// its end.
		std.av._Node* head = EnemyNodeAllocate((std.bf*)self, 1u);
		EnemyNodePtrConstruct((std.bs*)((byte*)self + 1), EnemyNodeNext(head), &head);
		EnemyNodePtrConstruct((std.bs*)((byte*)self + 1), EnemyNodePrev(head), &head);
		*(std.av._Node**)((byte*)self + 4) = head;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	public static unsafe void EnemyListPushBack(std.r* self, Enemy* _Val)
	{
		std.av._Node* head = *(std.av._Node**)((byte*)self + 4);
		std.av._Node* prev = *EnemyNodePrev(head);
		std.av._Node* node = EnemyNodeAllocate((std.bf*)self, 1u);
		EnemyNodePtrConstruct((std.bs*)((byte*)self + 1), EnemyNodeNext(node), &head);
		EnemyNodePtrConstruct((std.bs*)((byte*)self + 1), EnemyNodePrev(node), &prev);
		// The new node links to the head and the old last node before those two are pointed back
		// at it. On an empty list prev is the head, so the head's next and prev both become the
		// node. The 60 bytes cover the whole Enemy.
		memcpy(EnemyNodeValue(node), _Val, 60u);
		*(int*)((byte*)self + 8) += 1;
		*EnemyNodePrev(head) = node;
		*EnemyNodeNext(prev) = node;
	}

	[SpecialName]
	public static unsafe std.s* BlockListConstruct(std.s* self)
	{
		// Same sentinel setup as EnemyListConstruct, for BLOCK nodes.
		std.ax._Node* head = BlockNodeAllocate((std.bh*)self, 1u);
		BlockNodePtrConstruct((std.bu*)((byte*)self + 1), BlockNodeNext(head), &head);
		BlockNodePtrConstruct((std.bu*)((byte*)self + 1), BlockNodePrev(head), &head);
		*(std.ax._Node**)((byte*)self + 4) = head;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	public static unsafe void BlockListPushBack(std.s* self, BLOCK* _Val)
	{
		std.ax._Node* head = *(std.ax._Node**)((byte*)self + 4);
		std.ax._Node* prev = *BlockNodePrev(head);
		std.ax._Node* node = BlockNodeAllocate((std.bh*)self, 1u);
		BlockNodePtrConstruct((std.bu*)((byte*)self + 1), BlockNodeNext(node), &head);
		BlockNodePtrConstruct((std.bu*)((byte*)self + 1), BlockNodePrev(node), &prev);
		// Same linking as EnemyListPushBack; 60 bytes is BLOCK's size.
		memcpy(BlockNodeValue(node), _Val, 60u);
		*(int*)((byte*)self + 8) += 1;
		*BlockNodePrev(head) = node;
		*BlockNodeNext(prev) = node;
	}
}
