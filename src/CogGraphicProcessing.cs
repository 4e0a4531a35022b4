/*
 * Collects the graphics a VisionPro tool recorded on its last run into one collection, merges such
 * collections, and adds a collection to a display's static graphics. GetToolGraphic searches the
 * sub-records one level below each of the last-run record's sub-records, keeping only graphic
 * collections and interactive graphics. Results can be merged with UnionGraphic and then shown
 * with DisplayGraphic.
 */
using System;
using Cognex.VisionPro;
using Cognex.VisionPro.Display;

namespace VisionGraphic
{
    public static class CogGraphicProcessing
    {
        public static CogGraphicCollection GetToolGraphic(ICogTool tool)
        {
            CogGraphicCollection gc = new CogGraphicCollection();

            // A null tool returns an empty collection rather than null.
            if (tool != null)
            {
                ICogRecord lastRunRecord = tool.CreateLastRunRecord();
                ICogRecords subRecords = lastRunRecord.SubRecords;
                // Any exception in the walk is swallowed, so the result holds whatever was added
                // before the failure.
                try
                {
                    if (subRecords != null)
                    {
                        for (int i = 0; i < subRecords.Count; i++)
                        {
                            ICogRecord subRecord = subRecords[i];

                            foreach (ICogRecord innerRecord in subRecord.SubRecords)
                            {
                                Type contentType = innerRecord.ContentType;

                                // Content is matched by simple type name; deeper or other records
                                // are ignored.
                                if (contentType.Name == "CogGraphicCollection")
                                {
                                    CogGraphicCollection graphics = (CogGraphicCollection)innerRecord.Content;

                                    // Elements are added one by one, so gc holds the graphics
                                    // themselves rather than a nested collection.
                                    for (int j = 0; j < graphics.Count; j++)
                                    {
                                        gc.Add(graphics[j]);
                                    }
                                }
                                else if (contentType.Name == "ICogGraphicInteractive")
                                {
                                    ICogGraphicInteractive interactiveGraphic = (ICogGraphicInteractive)innerRecord.Content;

                                    gc.Add(interactiveGraphic);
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

        /// <summary>
        /// A null org leaves dest unchanged; dest itself must not be null.
        /// </summary>
        public static void UnionGraphic(ref CogGraphicCollection dest, CogGraphicCollection org)
        {
            if (org != null)
            {
                foreach (ICogGraphic graphic in org)
                {
                    dest.Add(graphic);
                }
            }
        }

        public static void DisplayGraphic(ref CogDisplay display, CogGraphicCollection gc)
        {
            // The list is added under an empty group name.
            display.StaticGraphics.AddList(gc, "");
        }
    }
}
