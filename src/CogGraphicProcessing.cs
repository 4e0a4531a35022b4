using System;
using Cognex.VisionPro;
using Cognex.VisionPro.Display;

namespace VisionGraphic
{
    public static class CogGraphicProcessing
    {
        /// <summary>
        /// Returns a new collection on every call; a null tool yields an empty collection rather
        /// than null.
        /// </summary>
        public static CogGraphicCollection GetToolGraphic(ICogTool tool)
        {
            CogGraphicCollection gc = new CogGraphicCollection();

            if (tool != null)
            {
                ICogRecord rec_tool = tool.CreateLastRunRecord();
                ICogRecords subRecord_1 = rec_tool.SubRecords;
                // Any exception while walking the record tree is swallowed, so the caller gets
                // whatever graphics were gathered before the failure, possibly none.
                try
                {
                    if (subRecord_1 != null)
                    {
                        // Walks exactly two levels: each top-level subrecord, then its own
                        // subrecords. Graphics nested deeper are not reached.
                        for (int i = 0; i < subRecord_1.Count; i++)
                        {
                            ICogRecord subRecord_2 = subRecord_1[i];

                            foreach (ICogRecord rec_sub in subRecord_2.SubRecords)
                            {
                                Type recordT = rec_sub.ContentType;

                                // Only records whose content type name is exactly
                                // CogGraphicCollection or ICogGraphicInteractive are collected;
                                // every other content type is skipped.
                                if (recordT.Name == "CogGraphicCollection")
                                {
                                    CogGraphicCollection gCol = (CogGraphicCollection)rec_sub.Content;

                                    for (int j = 0; j < gCol.Count; j++)
                                    {
                                        gc.Add(gCol[j]);
                                    }
                                }
                                else if (recordT.Name == "ICogGraphicInteractive")
                                {
                                    ICogGraphicInteractive i_gr = (ICogGraphicInteractive)rec_sub.Content;

                                    gc.Add(i_gr);
                                }
                            }
                        }
                    }

                }
                catch (Exception)
                {
                }

            }

            return gc;
        }

        public static void UnionGraphic(ref CogGraphicCollection dest, CogGraphicCollection org)
        {
            // A null org leaves dest unchanged; dest itself must not be null.
            if (org != null)
            {
                foreach (ICogGraphic gr in org)
                {
                    dest.Add(gr);
                }
            }
        }

        public static void DisplayGraphic(ref CogDisplay display, CogGraphicCollection gc)
        {
            // Adds the graphics as static overlays under an empty group name.
            display.StaticGraphics.AddList(gc, "");
        }
    }
}
