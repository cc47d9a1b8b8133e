namespace BRITEVEX.Core {
    using System;
    using System.Text;

    /// <summary>
    /// Provides a logger which logs in memory messages.
    /// </summary>
    public sealed class MemoryLogger : ILogger, IDisposable {

        #region Properties & Fields - Private

        const int                             InitialCapacity  = 1024;
        StringBuilder                         m_log;
        bool                                  m_disposed;
        #endregion

        #region Properties & Fields - Public

        /// <summary>
        /// Gets the current log.
        /// </summary>
        public StringBuilder CurrentLog {
            get {
                Assert.TestStrong( !m_disposed, "Object is already disposed!" );
                // Returns the live builder, so later Log and Clear calls change what callers
                // already hold.
                return m_log;
            }
        } //CurrentLog
        #endregion

        #region Methods

        /// <summary>
        /// Constructs the object.
        /// </summary>
        public MemoryLogger() {
            m_log = new StringBuilder( InitialCapacity );
        } //MemoryLogger

        /// <summary>
        /// Finalizes the object.
        /// </summary>
        ~MemoryLogger() {
            Dispose( false );
        } //Finalizer
        #endregion

        #region Methods - Public

        /// <summary>
        /// Releases resources.
        /// </summary>
        public void Dispose() {
            Dispose( true );
            GC.SuppressFinalize( this );
        } //Dispose

        void Dispose( bool disposing ) {
            // The finalizer passes false, so nothing runs on that path.
            if ( disposing ) {
                Assert.TestStrong( !m_disposed, "Object is already disposed!" );
                // Clear runs before m_disposed is set because Clear itself asserts that the object
                // is not disposed.
                Clear();
                m_disposed = true;
                m_log = null;
            }
        } //Dispose
        #endregion

        #region Methods - Public

        /// <summary>
        /// Logs text.
        /// </summary>
        /// <param name="type">The type of log.</param>
        /// <param name="layer">The layer where the log comes from.</param>
        /// <param name="message">The log message.</param>
        public void Log( LogType type, string layer, object message ) {
            Assert.TestStrong( !m_disposed, "Object is already disposed!" );
            // The time is stored as UTC with five fractional digits. Each entry is "time [layer]
            // type", then the message, then a blank line.
            m_log.Append( DateTime.Now.ToUniversalTime().ToString( "yyyy-MM-dd HH:mm:ss.fffff" ) ).Append( " " );
            if ( !String.IsNullOrEmpty( layer ) )
                m_log.Append( "[" ).Append( layer ).Append( "] " );
            m_log.AppendLine( type.ToString() ).AppendLine( message != null ? message.ToString() : "null" ).AppendLine( "" );
        } //Log

        /// <summary>
        /// Clears the log.
        /// </summary>
        public void Clear() {
            Assert.TestStrong( !m_disposed, "Object is already disposed!" );
            m_log.Length = 0;
        } //Clear
        #endregion

    } //MemoryLogger

}
