using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct Allocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ArrayIterator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BufferPointer
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ItemList
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct _Aux_cont
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct _Nonscalar_ptr_iterator_tag
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct bn
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct bo
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct bp
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct cv
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct cw
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct el
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct em
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct en
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct eo
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ep
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct eq
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct es
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct et
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ew
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ex
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ey
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ez
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct fa
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct fc
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct fe
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct gb
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct gd
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ge
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct gf
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct gh
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct gm
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct go
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct gp
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct gt
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct gv
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct gw
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct hk
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct hm
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct hn
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ho
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct hp
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct hq
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe struct hs
{
	[FieldOffset(0)]
	internal void* _Mydata;

	[FieldOffset(4)]
	internal void* _Myptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct hu
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct hv
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct hz
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ib
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ic
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ig
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ij
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ik
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct il
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct im
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal unsafe struct jj
{
	[FieldOffset(0)]
	internal void* _Myproxy;

	[FieldOffset(24)]
	internal jo._Node* _Myhead;

	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal jo._Node* _Myptr;
	}
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal jo._Node* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct jk
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal unsafe struct jm
{
	[FieldOffset(0)]
	internal BufferHandle _Myval;

	[FieldOffset(28)]
	internal int second;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct jn
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct jo
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
		[FieldOffset(0)]
		internal _Node* _Left;

		[FieldOffset(4)]
		internal _Node* _Parent;

		[FieldOffset(8)]
		internal _Node* _Right;

		[FieldOffset(12)]
		internal jm _Myval;

		[FieldOffset(44)]
		internal sbyte _Color;

		[FieldOffset(45)]
		internal sbyte mIsNil;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct jq
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct jt
{
	[FieldOffset(8)]
	internal int _Alval;

	[FieldOffset(12)]
	internal uint _Myfirst;

	[FieldOffset(16)]
	internal uint _Mylast;

	[FieldOffset(20)]
	internal uint _Myend;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct jv
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct jw
{
	[FieldOffset(8)]
	internal int _Alval;

	[FieldOffset(12)]
	internal uint _Myfirst;

	[FieldOffset(16)]
	internal uint _Mylast;

	[FieldOffset(20)]
	internal uint _Myend;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe struct kd
{
	[FieldOffset(0)]
	internal void* _Mydata;

	[FieldOffset(4)]
	internal void* _Myptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct kf
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct kg
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct ki
{
	[FieldOffset(8)]
	internal int _Alval;

	[FieldOffset(12)]
	internal uint _Myfirst;

	[FieldOffset(16)]
	internal uint _Mylast;

	[FieldOffset(20)]
	internal uint _Myend;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct kk
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct kl
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct km
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct kn
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ko
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct kp
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct kq
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct kr
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ks
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct lf
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct li
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct lj
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ly
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct mb
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct mc
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct md
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct mf
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nd
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ne
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ni
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nj
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nk
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nl
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct np
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nq
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nr
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nu
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nv
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nw
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ny
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nz
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct oa
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct oc
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct od
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct oe
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct of
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct og
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct oh
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct oi
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct oo
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ou
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ox
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct oy
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct oz
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pa
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pb
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pc
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pg
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ph
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pi
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pj
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pp
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pr
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pu
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pv
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct px
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct py
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pz
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct qa
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct qb
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct qc
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct qd
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct qf
{
}
