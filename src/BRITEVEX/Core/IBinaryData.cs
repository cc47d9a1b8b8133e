/*
 * Contract for values that write to and read from binary streams and render text into a
 * StringBuilder.
 */
using System.IO;
using System.Text;

namespace BRITEVEX.Core
{
    public interface IBinaryData
    {
        void WriteTo(BinaryWriter writer);

        void ReadFrom(BinaryReader reader);

        StringBuilder ToString(StringBuilder sb);
    }
}
