/*
 * Packages what a map context menu needs about one clicked shape: a vector layer, the shape's uid,
 * a terrakey, an optional notice type and a Type category. The three constructors differ only in
 * how they pick that category. DoublesAndBytes lays a longitude/latitude pair over sixteen
 * single-byte fields, so the same memory can be read as two doubles or as raw bytes.
 */
using System;
using TatukGIS.NDK;

namespace brivodex.br.ge06.utils
{
    /// <summary>
    /// Holds a TatukGIS layer and related shape information for a context menu item.
    /// </summary>
    public class ContextMenuData
    {
        public TGIS_LayerVector layer;
        /// <summary>
        /// Every constructor assigns this, so the -1 default never survives construction.
        /// </summary>
        public int shapeUid = -1;
        public int terrakey;
        public String notice_type;

        /// <summary>
        /// The first constructor also sets Digital explicitly, matching this initializer.
        /// </summary>
        public Type type = Type.Digital;
        /// <summary>
        /// Members are numbered from 1, so default(Type), which is 0, is not a named member.
        /// </summary>
        public enum Type { Digital = 1, Analog = 2, OS = 3 };

        public ContextMenuData(TGIS_LayerVector _layer, int _shapeUid, int _terrakey, String _notice_type)
        {
            this.type = Type.Digital;
            this.layer = _layer;
            this.shapeUid = _shapeUid;
            this.terrakey = _terrakey;
            this.notice_type = _notice_type;
        }

        public ContextMenuData(TGIS_LayerVector _layer, int _shapeUid, int _terrakey, String _notice_type, Type _type)
        {
            this.type = _type;
            this.layer = _layer;
            this.shapeUid = _shapeUid;
            this.terrakey = _terrakey;
            this.notice_type = _notice_type;
        }

        /// <summary>
        /// This overload yields only Analog or OS, never Digital, and leaves notice_type null.
        /// </summary>
        public ContextMenuData(TGIS_LayerVector _layer, int _shapeUid, int _terrakey, bool isOS)
        {
            this.type = (isOS ? Type.OS : Type.Analog);
            this.layer = _layer;
            this.shapeUid = _shapeUid;
            this.terrakey = _terrakey;
        }
    }

    /// <summary>
    /// Explicit layout makes the fields overlap: lon fills offsets 0–7 and lat fills 8–15, giving a
    /// 16-byte struct.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct DoublesAndBytes
    {
        [System.Runtime.InteropServices.FieldOffset(0)]
        public Double lon;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public Double lat;
        /// <summary>
        /// b0 to b7 alias lon's bytes, in the platform's byte order, so writing lon changes them
        /// and writing them changes lon.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(0)]
        public byte b0;
        [System.Runtime.InteropServices.FieldOffset(1)]
        public byte b1;
        [System.Runtime.InteropServices.FieldOffset(2)]
        public byte b2;
        [System.Runtime.InteropServices.FieldOffset(3)]
        public byte b3;
        [System.Runtime.InteropServices.FieldOffset(4)]
        public byte b4;
        [System.Runtime.InteropServices.FieldOffset(5)]
        public byte b5;
        [System.Runtime.InteropServices.FieldOffset(6)]
        public byte b6;
        [System.Runtime.InteropServices.FieldOffset(7)]
        public byte b7;
        /// <summary>
        /// b8 to b15 alias lat the same way b0 to b7 alias lon.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(8)]
        public byte b8;
        [System.Runtime.InteropServices.FieldOffset(9)]
        public byte b9;
        [System.Runtime.InteropServices.FieldOffset(10)]
        public byte b10;
        [System.Runtime.InteropServices.FieldOffset(11)]
        public byte b11;
        [System.Runtime.InteropServices.FieldOffset(12)]
        public byte b12;
        [System.Runtime.InteropServices.FieldOffset(13)]
        public byte b13;
        [System.Runtime.InteropServices.FieldOffset(14)]
        public byte b14;
        [System.Runtime.InteropServices.FieldOffset(15)]
        public byte b15;
    }
}
