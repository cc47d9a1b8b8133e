/*
 * Stores the packed settings bytes in a file and in a second copy whose path is the main path with
 * "back" appended. Each save writes both files. Loading reads the main file and falls back to the
 * copy when the main one is missing or cannot be read, so one damaged file can still be recovered
 * from the other.
 */
namespace BRITEVEX.Core
{
    using System.IO;

    public class BinaryStorageFile : BinaryStorageBase
    {
        private string m_path;
        private string m_pathBack;

        public BinaryStorageFile(string savePath)
        {
            m_path = savePath;
            // Example: "save.dat" gives "save.datback"; no separator is added.
            m_pathBack = m_path + "back";
        }

        /// <summary>
        /// Also deletes both files; File.Delete does nothing when a file does not exist.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            File.Delete(m_path);
            File.Delete(m_pathBack);
        }

        public override bool IsAvailable()
        {
            // Either file is enough, since LoadBytes can read from the copy alone.
            return File.Exists(m_path) || File.Exists(m_pathBack);
        }

        /// <summary>
        /// Both writes are attempted even if the first fails, and the result is true when at least
        /// one file was written.
        /// </summary>
        protected override bool SaveBytes(byte[] data)
        {
            bool isSaved = false;
            try
            {
                using (Stream file = File.Create(m_path))
                {
                    file.Write(data, 0, data.Length);
                }

                isSaved = true;
            }
            catch (System.Exception e)
            {
                Assert.Throw("Error while saving progress! " + e);
            }

            try
            {
                using (Stream file = File.Create(m_pathBack))
                {
                    file.Write(data, 0, data.Length);
                }

                isSaved = true;
            }
            catch (System.Exception e)
            {
                Assert.Throw("Error while saving progress in back-up file! " + e);
            }

            return isSaved;
        }

        protected override byte[] LoadBytes()
        {
            byte[] data = null;

            bool isLoad = false;

            // The main file wins; the copy is read only when the main file is absent or reading it
            // threw.
            if (File.Exists(m_path))
            {
                try
                {
                    using (Stream file = File.OpenRead(m_path))
                    {
                        data = new byte[file.Length];

                        file.Read(data, 0, System.Convert.ToInt32(file.Length));
                    }

                    isLoad = true;
                }
                catch (System.Exception e)
                {
                    Assert.Throw("Error while loading progress! " + e);
                    DeleteAll();
                }
            }

            if (!isLoad)
            {
                if (File.Exists(m_pathBack))
                {
                    try
                    {
                        using (Stream file = File.OpenRead(m_pathBack))
                        {
                            data = new byte[file.Length];

                            file.Read(data, 0, System.Convert.ToInt32(file.Length));

                            isLoad = true;
                        }
                    }
                    catch (System.Exception e)
                    {
                        Assert.Throw("Error while loading from back-up progress! " + e);
                        DeleteAll();
                    }
                }
            }

            // A null result means neither file could be read, and Load in the base class then ends
            // in its failure path.
            if (!isLoad)
            {
                return null;
            }

            return data;
        }
    }
}
