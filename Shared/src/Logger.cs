using System.IO;
using System.Collections.Generic;

namespace Shared
{
	/// <summary>
	/// Base class for all log outputs.
	/// </summary>
	public abstract class Logger
	{
		/// <summary>
		/// Empty for console and null loggers; LoggerFile only writes when this is non-empty.
		/// </summary>
		protected string m_filePath;
		/// <summary>
		/// Set-up notes collected before the log is usable, so the caller can print them
		/// afterwards.
		/// </summary>
		protected List<string> m_initMsgs = new List<string>();

		public Logger(string filePath)
		{
			m_filePath = filePath;
		}

		public abstract void Log(string msg);
		public abstract void LogWarning(string msg);
		public abstract void LogError(string msg);
		public abstract void LogException(string msg);

		public void AddInitMessage(string message)
		{
			m_initMsgs.Add(message);
		}

		/// <summary>
		/// No-op by default; only the file logger rotates.
		/// </summary>
		public virtual void RollLog()
		{
		}

		public List<string> GetInitMessages()
		{
			return m_initMsgs;
		}
	}

	/// <summary>
	/// Writes all log messages to the console.
	/// </summary>
	public class LoggerConsole : Logger
	{
		public LoggerConsole() : base(string.Empty)
		{
		}

		public override void Log(string msg)
		{
			System.Console.WriteLine(msg);
		}

		public override void LogWarning(string msg)
		{
			System.Console.WriteLine(msg);
		}

		public override void LogError(string msg)
		{
			System.Console.WriteLine(msg);
		}

		public override void LogException(string msg)
		{
			System.Console.WriteLine(msg);
		}
	}

	/// <summary>
	/// Appends all log messages to a file.
	/// </summary>
	public class LoggerFile : Logger
	{
		private bool m_enableLogging;

		public LoggerFile(string filePath) : base(filePath)
		{
			m_initMsgs.Add("Setting Log Path to " + m_filePath);
			try
			{
				// Each run starts a fresh file: any log left from before is deleted.
				if (File.Exists(m_filePath))
				{
					File.Delete(m_filePath);
				}

				string logDir = Path.GetDirectoryName(m_filePath);
				if (!Directory.Exists(logDir))
				{
					Directory.CreateDirectory(logDir);
				}
				m_enableLogging = true;
			}
			catch (System.Exception e)
			{
				m_initMsgs.Add("Exception while setting up log file: " + e.Message + ".  Logging disabled.");
				m_enableLogging = false;
			}
		}

		/// <summary>
		/// Copies the current log to a time stamped file beside it and clears the current log.
		/// </summary>
		public override void RollLog()
		{
			// Skipped for loggers built with an empty path.
			if (!string.IsNullOrEmpty(m_filePath))
			{
				// Written before the copy so the archived file ends with this marker.
				Log("Log End " + System.DateTime.UtcNow.ToString());

				try
				{
					string logDir = Path.GetDirectoryName(m_filePath);
					// The copy is named with a Unix timestamp beside the live log; two rolls
					// within the same second collide and the copy fails.
					string fileName = TimeUtils.UnixTimeStamp().ToString() + ".txt";
					string rolledPath = logDir + "/" + fileName;
					// File.Copy does not overwrite, so an existing file of that name throws and is
					// only logged.
					File.Copy(m_filePath, rolledPath);
				}
				catch (System.Exception e)
				{
					Log("Exception when attempting to copy rolled log file. " + e.Message);
					Log(e.ToString());
				}

				try
				{
					// Truncating empties the live log even when the copy above failed, so that
					// content is then lost.
					using (FileStream stream = File.Open(m_filePath, FileMode.Truncate))
					{
						stream.Close();
					}
					Log("Log Start " + System.DateTime.UtcNow.ToString());
				}
				catch (System.Exception e)
				{
					Log("Exception when attempting to clear log file. " + e.Message);
					Log(e.ToString());
				}
			}
		}

		public override void Log(string msg)
		{
			LogToFile(msg);
		}

		public override void LogWarning(string msg)
		{
			LogToFile(msg);
		}

		public override void LogError(string msg)
		{
			LogToFile(msg);
		}

		public override void LogException(string msg)
		{
			LogToFile(msg);
		}

		/// <summary>
		/// The first failed append switches logging off for the rest of the logger's life, with no
		/// retry.
		/// </summary>
		private void LogToFile(string msg)
		{
			if (m_enableLogging && !string.IsNullOrEmpty(m_filePath))
			{
				try
				{
					// Opens and closes the file on each message; lines end in "\n" on every
					// platform.
					File.AppendAllText(m_filePath, msg + "\n");
				}
				catch (System.Exception)
				{
					m_enableLogging = false;
				}
			}
		}
	}

	/// <summary>
	/// Discards all log messages.
	/// </summary>
	public class LoggerNull : Logger
	{
		public LoggerNull() : base(string.Empty)
		{
		}

		public override void Log(string msg)
		{
		}

		public override void LogWarning(string msg)
		{
		}

		public override void LogError(string msg)
		{
		}

		public override void LogException(string msg)
		{
		}
	}

	/// <summary>
	/// Static front for one registered logger; every call is a no-op until RegisterLog is called.
	/// </summary>
	public static class OLog
	{
		private static Logger m_logger = null;

		public static void RegisterLog(Logger log)
		{
			// Replaces any earlier logger; its init messages are not carried over.
			m_logger = log;
		}

		public static void AddInitMessage(string message)
		{
			if (m_logger != null)
				m_logger.AddInitMessage(message);
		}

		public static IEnumerable<string> GetInitMessages()
		{
			if (m_logger != null)
				return m_logger.GetInitMessages();
			// Returns a new empty list rather than null when nothing is registered.
			return new List<string>();
		}

		/// <summary>
		/// Places current log into archival directory and starts a new log.
		/// </summary>
		public static void RollLog()
		{
			if (m_logger != null)
				m_logger.RollLog();
		}

		/// <summary>
		/// Writes the given message to the log file.
		/// </summary>
		/// <param name="msg">Message.</param>
		public static void Log(string msg)
		{
			if (m_logger != null)
				m_logger.Log(msg);
		}
			

		/// <summary>
		/// Writes the given warning to the log file.
		/// </summary>
		/// <param name="msg">Message.</param>
		public static void LogWarning(string msg)
		{
			if (m_logger != null)
				m_logger.LogWarning(msg);
		}

		/// <summary>
		/// Writes the passed error message to the log file.
		/// </summary>
		/// <param name="msg">Message.</param>
		public static void LogError(string msg)
		{
			if (m_logger != null)
				m_logger.LogError(msg);
		}

		/// <summary>
		/// Writes the given exception to the log file.
		/// </summary>
		/// <param name="e">Exception.</param>
		public static void LogException(System.Exception e)
		{
			if (m_logger != null)
				m_logger.Log(e.ToString());
		}
	}
}
