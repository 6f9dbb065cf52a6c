/*
 * Serializable snapshot of the window bounds, the five list column widths and the batch settings:
 * an interval and two flags.
 */
using System;
using System.Drawing;

namespace AttributesEditor
{
    [Serializable]
    public sealed class Settings
    {
        public Rectangle Bounds;
        public int ColumnWidth_Name, ColumnWidth_Attr, ColumnWidth_Mod, ColumnWidth_Cr, ColumnWidth_Type;
        public int iBatch_Interval;
        public bool fBatch_All, fBatch_Creation;

        /// <summary>
        /// An empty constructor leaves every field at its default value, for serializers that need
        /// one.
        /// </summary>
        public Settings() {
        }

        /// <summary>
        /// Fills every field in one call, with arguments in the same order as the fields.
        /// </summary>
        public Settings(Rectangle bounds, int wName, int wAttr, int wMod, int wCr, int wType, int iInterval, bool fAll, bool fCreation) {
            Bounds = bounds;
            ColumnWidth_Name = wName;
            ColumnWidth_Attr = wAttr;
            ColumnWidth_Mod = wMod;
            ColumnWidth_Cr = wCr;
            ColumnWidth_Type = wType;
            iBatch_Interval = iInterval;
            fBatch_All = fAll;
            fBatch_Creation = fCreation;
        }
    }
}
