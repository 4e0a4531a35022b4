/*
 * Builds a small record tree and gathers its graphics through a tool whose last-run record is that
 * tree. It then merges in one more shape and places the result on a display, printing a count
 * after each step.
 */
#:project ../src/VisionGraphic.csproj
using Cognex.VisionPro;
using Cognex.VisionPro.Display;
using VisionGraphic;

// Two top-level sub-records: under them two graphics, one interactive graphic and a number.
CogRecord lastRun = new CogRecord(typeof(object), null,
    new CogRecord(typeof(object), null,
        new CogRecord(typeof(CogGraphicCollection), new CogGraphicCollection { new CogShape(), new CogShape() }),
        new CogRecord(typeof(double), 0.5)),
    new CogRecord(typeof(object), null, new CogRecord(typeof(ICogGraphicInteractive), new CogShape())));

// GetToolGraphic reaches the tree only through CreateLastRunRecord, which here returns lastRun
// itself.
CogGraphicCollection gc = CogGraphicProcessing.GetToolGraphic(new CogStandInTool(lastRun));
Console.WriteLine($"Gathered: {gc.Count}");
CogGraphicProcessing.UnionGraphic(ref gc, new CogGraphicCollection { new CogShape() });
Console.WriteLine($"Unioned: {gc.Count}");
CogDisplay display = new CogDisplay();
CogGraphicProcessing.DisplayGraphic(ref display, gc);
Console.WriteLine($"Displayed: {display.StaticGraphics.Count}");
