// Stands in for the upload and download servers of the players' pictures and voice clips, over HTTP on the
// gateway's port (the client's upload and download server settings point at it). POST /upload.do takes the
// file parts of a WWWForm and keeps each under UserUpload/<part's content type>/<date>/<file name>, the date
// being the first field of the file's name key, where the client's download URL looks for it; GET of
// /UserUpload/... serves a kept file; /delete.do?file_name=..&content_type=.. deletes one. The files are kept
// in a new temporary folder for this run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace GameServer
{
    public static class Uploads
    {
        static readonly string Folder = Directory.CreateTempSubdirectory("GameServerUploads").FullName;

        /// <summary>Serves an upload, a download or a deletion; false for any other path.</summary>
        public static bool Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            int status = 200;
            byte[] answer = new byte[0];
            if (path == "/upload.do" && request.HttpMethod == "POST")
            {
                byte[] body;
                using (MemoryStream read = new MemoryStream())
                {
                    request.InputStream.CopyTo(read);
                    body = read.ToArray();
                }
                foreach (Part part in Parts(body, request.ContentType))
                {
                    string file = FilePath(part.ContentType, part.FileName);
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, part.Data);
                    Console.WriteLine("upload: " + part.ContentType + "/" + part.FileName + " (" + part.Data.Length + " bytes)");
                }
            }
            else if (path == "/delete.do")
            {
                string file = FilePath(request.QueryString["content_type"], request.QueryString["file_name"]);
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
                Console.WriteLine("delete: " + file);
            }
            else if (path.StartsWith("/UserUpload/"))
            {
                string file = Path.Combine(Folder, Uri.UnescapeDataString(path.Substring(1)));
                status = path.Contains("..") || !File.Exists(file) ? 404 : 200;
                answer = status == 200 ? File.ReadAllBytes(file) : answer;
            }
            else
            {
                return false;
            }
            context.Response.StatusCode = status;
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
            return true;
        }

        // Where a file of that content type (UserPicture, UserSound, FriendSound, KeepSound) and name is kept.
        static string FilePath(string contentType, string fileName)
        {
            string name = Path.GetFileName(fileName ?? "");
            return Path.Combine(Folder, "UserUpload", Path.GetFileName(contentType ?? ""), name.Split('_')[0], name);
        }

        class Part
        {
            public string FileName;
            public string ContentType;
            public byte[] Data;
        }

        // The parts of a multipart/form-data body that carry a file.
        static Part[] Parts(byte[] body, string contentType)
        {
            string boundary = "--" + contentType.Substring(contentType.IndexOf("boundary=") + 9).Trim('"');
            string text = Encoding.Latin1.GetString(body);
            List<Part> parts = new List<Part>();
            foreach (string section in text.Split(boundary))
            {
                int headerEnd = section.IndexOf("\r\n\r\n");
                if (headerEnd < 0)
                {
                    continue;
                }
                Part part = new Part();
                foreach (string line in section.Substring(0, headerEnd).Split("\r\n"))
                {
                    int at = line.IndexOf("filename=");
                    if (at >= 0)
                    {
                        part.FileName = line.Substring(at + 9).Split(';')[0].Trim('"');
                    }
                    if (line.StartsWith("Content-Type:", StringComparison.OrdinalIgnoreCase))
                    {
                        part.ContentType = line.Substring(13).Trim();
                    }
                }
                if (part.FileName != null)
                {
                    string data = section.Substring(headerEnd + 4);
                    part.Data = Encoding.Latin1.GetBytes(data.EndsWith("\r\n") ? data.Substring(0, data.Length - 2) : data);
                    parts.Add(part);
                }
            }
            return parts.ToArray();
        }
    }
}
