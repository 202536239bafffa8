/*
 * Downloads URL + file into the local path strFileName, resuming when the file exists by seeking
 * to its end and sending a Range request from that length. If the server answers a resume with
 * anything but 206 Partial Content, the file is truncated and rewritten from byte 0. The body is
 * copied in 512-byte reads. It returns true after a full copy and false if an exception is thrown
 * inside the try.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;

namespace BrideBex
{	public class DownLoadFile

	{

		public string URL="http://203.0.113.10";

		public bool DeownloadFile(string strFileName,string file)

		{

			bool flag=false;

			long startPos = 0;

			FileStream fs;

			if (File.Exists(strFileName))

			{

				fs = File.OpenWrite(strFileName);

				startPos = fs.Length;

				fs.Seek(startPos, SeekOrigin.Current); //移动文件流中的当前指针

			}

			else

			{

				fs = new FileStream(strFileName, FileMode.Create);

				startPos = 0;

			}

			try

			{

				HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(URL + file);

				if(startPos>0)

					req.AddRange((int)startPos); //设置Range值

				HttpWebResponse resp = (HttpWebResponse)req.GetResponse();

				if (startPos > 0 && resp.StatusCode != HttpStatusCode.PartialContent)

				{

					fs.SetLength(0);

					fs.Seek(0, SeekOrigin.Begin);

				}

				Stream ns = resp.GetResponseStream();

				byte[] nbytes = new byte[512];

				int nReadSize = 0;

				nReadSize = ns.Read(nbytes, 0, 512);

				while (nReadSize > 0)

				{

					fs.Write(nbytes, 0, nReadSize);

					nReadSize = ns.Read(nbytes, 0, 512);

				}

				fs.Close();

				ns.Close();

				flag=true; //返回true下载成功

			}

			catch (Exception)

			{

				fs.Close();

				flag=false; //返回false下载失败

			}

			return flag;

		}

	}
}
