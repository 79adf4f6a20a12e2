/*
 * Wraps an EnterpriseDT FTPConnection for picture files: uploading, downloading thumbnails,
 * renaming and deleting, plus a plain HTTP fetch of an image into a local file. The five-argument
 * constructor stores the server settings and connects. Download and upload go through download and
 * execute, which hold oLockUp, reconnect when the connection has dropped and start from the root
 * directory. Their callers retry up to sTentative+1 times with 100 ms pauses. Errors are caught
 * and reported as false or silently ignored.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Net;

using EnterpriseDT.Net.Ftp;
namespace VelmeTia.Utilitaires
{
    public class FtpTool
    {
        /// <summary>
        /// Load picture from http url to sdFileLOcale (temporary file)
        /// </summary>
        /// <param name="url"></param>
        /// <param name="sFileLocale"></param>
        public void LoadPicture2(String url, string sFileLocale)
        {

            System.Net.HttpWebRequest sreq;
            System.Net.HttpWebResponse sresp;
            Bitmap img;
            Stream inout=null;

            // Any failure, such as a network error or data that is not an image, is swallowed.
            // When Save fails after the delete, the previous local file is already gone.
            try
            {
                img = null;
                inout = null;
                sresp = null;

                try
                {
                    sreq = (HttpWebRequest)System.Net.WebRequest.Create(url);
                    sreq.AllowWriteStreamBuffering = true;
                    sresp = (HttpWebResponse)sreq.GetResponse();

                    if ((inout = sresp.GetResponseStream()) != null)
                    {
                        // The response must decode as an image. Otherwise the Bitmap constructor
                        // throws before the local file is deleted.
                        img = new Bitmap(inout);

                        ToolKit.deleteFile(sFileLocale);

                        img.Save(sFileLocale);
                        img.Dispose();
                    }
                }
                finally
                {
                    // Runs on every path, including when decoding throws, so the bitmap, stream
                    // and response are released.
                    if (img != null)
                        img.Dispose();

                    if (inout != null)
                        inout.Close();

                    if(sresp != null) 
                        sresp.Close();
                }
            }
            catch
            {
            }
        
        }



        
        /// <summary>
        /// Download the thumbnail picture from the ftp server to the local file
        /// </summary>
        /// <param name="sFichierHttp"></param>
        /// <param name="sFichierLocale"></param>
        public void LoadPicture(string sFichierHttp, string sFichierLocale)
        {

            // Backslashes are stripped from the configured thumbnail folder, so "\thumbs\" becomes
            // the remote directory "thumbs".
            string sRepDistant = Parametre.sftpThumbs.Replace("\\" , "");
            try
            {
                // A local path with no file name part, such as one ending in a separator, returns
                // without any attempt.
                if (Path.GetFileName(sFichierLocale).Trim().Equals("")) return;
                bool bOk = false;
                int iIter = 0;
                // iIter runs from 0 while it is at most sTentative, so with sTentative 3 there are
                // up to four attempts. DoEvents keeps the UI responsive between them.
                do
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                    
                    bOk = download(sFichierLocale, sRepDistant);
                    if (bOk == true) { break; }

                    iIter++;
                } while (iIter <= sTentative);
       


            }
            catch
            {
            }


        }



        #region core methods for FTP
        /// <summary>
        /// Serializes download and execute, which share ftpClient and its working directory.
        /// </summary>
        private object oLockUp = new object();
        FTPConnection ftpClient = null;
        // this variable  maintain the local ftp  servete information (recuperer une seule fois)
        int sTentative = 3;
        /// <summary>
        /// Connection settings kept so that ftpReconnect can rebuild the connection after a drop.
        /// </summary>
        string sLServeur = "";
        string sLPort = "";
        string sLUser = "";
        string sLPassword = "";
        /// <summary>
        /// Copied into sTentative only after a successful Connect; until then sTentative keeps its
        /// initial 3.
        /// </summary>
        int sLTentative = 1;

        string sFtpracine = "";
        public FtpTool() { 
        
        }
        /// <summary>
        /// default constructor with ftp client param
        /// </summary>
        /// <param name="sServeur"></param>
        /// <param name="sPort"></param>
        /// <param name="sUser"></param>
        /// <param name="sPassword"></param>
        /// <param name="sTentative"></param>
        public FtpTool(string sServeur, string sPort, string sUser, string sPassword, int sTentative )
        {
            // A failed connect is swallowed. ftpClient is already assigned by then, so later calls
            // see IsConnected false and try ftpReconnect again.
            oLockUp = new object();
            try
            {
                sLServeur = sServeur;
                sLPort = sPort;
                sLUser = sUser;
                sLPassword = sPassword;
                sLTentative = sTentative;
                ftpReconnect();
                
               
            }
            catch
            { 
            
            }

        }

        /// <summary>
        /// this methode use the private variable to make new connection
        /// </summary>
        private void ftpReconnect()
        {

            ftpClient = new FTPConnection();
            ftpClient.ServerAddress = sLServeur;
            // A non-numeric port throws FormatException after ftpClient has been replaced;
            // callers' catch blocks turn this into failure.
            ftpClient.ServerPort = int.Parse(sLPort);
            ftpClient.UserName = sLUser;
            ftpClient.Password = sLPassword;
            ftpClient.Timeout = 1000000;
            ftpClient.Connect();
            sTentative = sLTentative;
            sFtpracine = sLServeur;

        }

        
        /// <summary>
        /// Returns the result of the last attempt, so false means all sTentative+1 tries failed.
        /// </summary>
        public bool upload( string sFichier, string sRep)
        {

            try
            {



                bool bOk = false;
                int iIter = 0;
                do
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                    bOk = execute(sFichier, sRep);
                    if (bOk == true) { break; }

                    iIter++;
                } while (iIter <= sTentative);
                return bOk;
            }
            catch
            {
                return false;
            }
        }

        private bool download(String pathLocal, string srep)
        {
            string filename;

            lock (oLockUp)
            {

              filename = Path.GetFileName(pathLocal);
              try
              {
                  if (ftpClient.IsConnected == false)
                      ftpReconnect();

                  // The working directory persists on the connection, so each call starts again
                  // from "/" before entering srep.
                  ftpClient.ChangeWorkingDirectory("/");
                  if (srep.Equals("") == false)
                  {
                      ftpClient.ChangeWorkingDirectory(srep);
                      srep = srep + "//";
                  }

               
                  try
                  {
                      // The local file is deleted first so the download writes a fresh copy. The
                      // remote name is the local file's name.
                      ToolKit.deleteFile(pathLocal);
                  }
                  catch { }
                  ftpClient.DownloadFile(pathLocal, filename);
                
               

               
                  return true;
              }
              catch
              {
                  return false;
              }
            }

        }

        private bool execute(String pathLocal, string srep)
        {


            string filename;


            lock (oLockUp)
            {
                filename = Path.GetFileName(pathLocal);

                try
                {
                    if (ftpClient.IsConnected == false)
                        ftpReconnect();

                    ftpClient.ChangeWorkingDirectory("/");
                    if (srep.Equals("") == false)
                    {
                        ftpClient.ChangeWorkingDirectory(srep);
                        srep = srep + "//";
                    }

                    try
                    {
                        // du aux des ftp server ne supporte pas le overwrite 
                        ftpClient.DeleteFile(filename);
                    }
                    catch { }

                    // The remote name is the local file name inside srep, or at the root when srep
                    // is "".
                    ftpClient.UploadFile(pathLocal, filename);
                    return true;

                }
                catch
                {
                    return false;

                }
            }
        }



        public void closeFtp()
        {

            try
            {
                // Close errors, including a null ftpClient, are ignored.
                ftpClient.Close();
            }
            catch
            {
            }


        }

        public bool rename(string oldname, string newname)
        {

            int index = 0;
            bool bretour = false;
            do
            {
                try
                {
                    // Only the directory part of newname is walked from the root: "a\b\x.jpg"
                    // changes into "a" and then "b".
                    string[] sFolders = Path.GetDirectoryName(newname).Split(new string[] {"\\"}, StringSplitOptions.RemoveEmptyEntries);

                    if (ftpClient.IsConnected == false)
                        ftpReconnect();

              
                    ftpClient.ChangeWorkingDirectory("/");

                    foreach ( string str in sFolders)
                    {
                      ftpClient.ChangeWorkingDirectory(str);
                    }

                    try
                    {
                        // du aux des ftp server ne supporte pas le overwrite 

                        if (Path.GetFileName(oldname).Equals(Path.GetFileName(newname)))
                        {
                            ftpClient.DeleteFile(Path.GetFileName(oldname));
                        }
                        else
                        {
                            ftpClient.DeleteFile(Path.GetFileName(newname));
                        }
                    }
                    catch { }

                    // When both names are equal the file is uploaded again from
                    // Parametre.sRepertoireImage plus newname. Otherwise the old file is renamed,
                    // after any file already named newname has been deleted.
                    if (Path.GetFileName(oldname).Equals(Path.GetFileName(newname)))
                    {
                        ftpClient.UploadFile(Parametre.sRepertoireImage + newname, Path.GetFileName(newname), false);
                    }
                    else
                    {
                        ftpClient.RenameFile(Path.GetFileName(oldname), Path.GetFileName(newname));
                    }
                    bretour = true;
                }
                catch
                {


                }

                // Retries up to sTentative+1 times with a 100 ms pause, like upload, but without
                // taking oLockUp.
                if (bretour == true) { break; }
                Thread.Sleep(100);
                index++;
            } while (index <= sTentative);
            return bretour;
        }



        public bool delete(string filename)
        {
            // the rename needs to supprimé le renomé product 

            try
            {
                // The file is removed from the root and then from the thumbnail folder.
                ftpClient.ChangeWorkingDirectory("/");
                // A picture already gone from the root still has its thumbnail deleted.
                try
                {
                    ftpClient.DeleteFile(filename);
                }
                catch { }
                ftpClient.ChangeWorkingDirectory(Parametre.sftpThumbs.Replace("\\" , "") );
                ftpClient.DeleteFile(filename);
            }
            catch
            {
                // Returned only when changing directory or deleting the thumbnail fails; a failure
                // at the root is ignored.
                return false;
            
            }
            return true;
        
        }



        #endregion

    }
}
