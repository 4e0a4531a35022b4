/*
 * Checks how CogGraphicProcessing gathers, merges and displays graphics. Each gathering test hands
 * GetToolGraphic a CogStandInTool whose last-run record is a root Node. The assertions expect
 * graphics only from records one level below each top-level sub-record, in tree order.
 */
using Cognex.VisionPro;
using Cognex.VisionPro.Display;
using Xunit;

namespace VisionGraphic.Tests
{
    public class CogGraphicProcessingTests
    {
        /// <summary>
        /// Shapes lack Equals overrides, so assertions compare by reference and must name these
        /// exact instances.
        /// </summary>
        private static readonly CogShape A = new(), B = new();

        private static CogRecord Node(params ICogRecord[] subRecords)
        {
            return new CogRecord(typeof(object), null, subRecords);
        }

        private static CogGraphicCollection Gather(params ICogRecord[] topLevel)
        {
            return CogGraphicProcessing.GetToolGraphic(new CogStandInTool(Node(topLevel)));
        }

        [Fact]
        public void GetToolGraphicGathersCollectionsAndInteractiveGraphics()
        {
            CogGraphicCollection gc = Gather(
                Node(new CogRecord(typeof(CogGraphicCollection), new CogGraphicCollection { A, B })),
                Node(new CogRecord(typeof(ICogGraphicInteractive), A)));

            // The collection's items come first, then the second node's graphic, so the duplicate
            // A is kept.
            Assert.Equal([A, B, A], gc);
        }

        [Fact]
        public void GetToolGraphicSkipsOtherContentTypesAndDeeperLevels()
        {
            ICogRecord deeper = new CogRecord(typeof(ICogGraphicInteractive), A);

            // CogShape is neither gathered content type, and the interactive record beneath it
            // sits one level too deep.
            Assert.Empty(Gather(Node(new CogRecord(typeof(CogShape), A, deeper))));
        }

        [Fact]
        public void GetToolGraphicOfNullToolIsANewEmptyCollection()
        {
            CogGraphicCollection gc = CogGraphicProcessing.GetToolGraphic(null);

            Assert.Empty(gc);
            // NotSame requires a fresh collection per call, so callers may add to it.
            Assert.NotSame(gc, CogGraphicProcessing.GetToolGraphic(null));
        }

        [Fact]
        public void GetToolGraphicKeepsWhatWasGatheredBeforeAnException()
        {
            // The middle record has the collection type but null content; only A, read before it,
            // survives.
            CogGraphicCollection gc = Gather(Node(
                new CogRecord(typeof(ICogGraphicInteractive), A),
                new CogRecord(typeof(CogGraphicCollection), null),
                new CogRecord(typeof(ICogGraphicInteractive), B)));

            Assert.Equal([A], gc);
        }

        [Fact]
        public void UnionGraphicAddsOrgToDestAndIgnoresNullOrg()
        {
            CogGraphicCollection dest = new CogGraphicCollection { A };

            CogGraphicProcessing.UnionGraphic(ref dest, new CogGraphicCollection { B });
            CogGraphicProcessing.UnionGraphic(ref dest, null);

            Assert.Equal([A, B], dest);
        }

        [Fact]
        public void DisplayGraphicAddsStaticGraphicsUnderAnEmptyGroupName()
        {
            CogDisplay display = new CogDisplay();

            CogGraphicProcessing.DisplayGraphic(ref display, new CogGraphicCollection { A });

            Assert.Equal([("", (ICogGraphic)A)], display.StaticGraphics);
        }
    }
}
