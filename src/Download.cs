/*
 * Streams an HTTP response into a file in 1024-byte chunks and can advance a progress bar as it
 * goes; the caller's thread blocks until the whole file is written.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.IO;

namespace ValviTo
{
	public class Download
	{
		public void DownloadFile(string URL, string filename, ProgressBar prog)
		{
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
				HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				long contentLength = httpWebResponse.ContentLength;
				// A negative ContentLength means the server sent no length, so the bar is left
				// untouched for the whole download.
				if (prog != null && contentLength >= 0L)
				{
					prog.Maximum = (int)contentLength;
				}
				Stream responseStream = httpWebResponse.GetResponseStream();
				Stream stream = new FileStream(filename, FileMode.Create);
				long totalRead = 0L;
				byte[] buffer = new byte[1024];
				int bytesRead = responseStream.Read(buffer, 0, buffer.Length);
				while (bytesRead > 0)
				{
					totalRead += bytesRead;
					// Handles pending window messages between chunks, so the form can repaint the
					// bar while this call blocks.
					Application.DoEvents();
					stream.Write(buffer, 0, bytesRead);
					if (prog != null && contentLength >= 0L)
					{
						prog.Value = (int)totalRead;
					}
					bytesRead = responseStream.Read(buffer, 0, buffer.Length);
				}
				stream.Close();
				responseStream.Close();
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
