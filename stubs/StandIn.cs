// Stand-in for the commercial vision SDK, which no registry serves: only what VisionGraphic and
// its callers use. The vision engine and the display are not rebuilt.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Cognex.VisionPro
{
    public interface ICogGraphic
    {
    }

    public interface ICogGraphicInteractive : ICogGraphic
    {
    }

    /// <summary>A plain shape with no members.</summary>
    public class CogShape : ICogGraphicInteractive
    {
    }

    public class CogGraphicCollection : Collection<ICogGraphic>
    {
    }

    public interface ICogRecord
    {
        Type ContentType { get; }
        object Content { get; }
        ICogRecords SubRecords { get; }
    }

    public interface ICogRecords : IList<ICogRecord>
    {
    }

    public class CogRecords(IList<ICogRecord> records) : Collection<ICogRecord>(records), ICogRecords
    {
    }

    public class CogRecord(Type contentType, object content, params ICogRecord[] subRecords) : ICogRecord
    {
        public Type ContentType { get; } = contentType;

        public object Content { get; } = content;

        public ICogRecords SubRecords { get; } = new CogRecords(subRecords);
    }

    public interface ICogTool
    {
        ICogRecord CreateLastRunRecord();
    }

    /// <summary>A tool whose last-run record is the record tree its caller gave it.</summary>
    public class CogStandInTool(ICogRecord lastRunRecord) : ICogTool
    {
        public ICogRecord CreateLastRunRecord()
        {
            return lastRunRecord;
        }
    }
}

namespace Cognex.VisionPro.Display
{
    public class CogDisplay
    {
        public CogStaticGraphics StaticGraphics { get; } = new();
    }

    /// <summary>Keeps each graphic that it is given with its group name.</summary>
    public class CogStaticGraphics : Collection<(string GroupName, ICogGraphic Graphic)>
    {
        public void AddList(CogGraphicCollection graphics, string groupName)
        {
            foreach (ICogGraphic graphic in graphics)
            {
                Add((groupName, graphic));
            }
        }
    }
}
