/*
 * Renames a configuration file on an FTP server and records how it went as a message in errmsg and
 * a colour index in tbcolorindex. Access data must be set first, because the request URI and
 * credentials are built from userip, ftphost and ftppass. FtpPrj_SetRenameData then builds the
 * before and after file names from adrno, and FtpPrj_SetFileRename sends the RENAME and returns
 * whether it succeeded. A four-byte native block allocated in the constructor holds a rename flag
 * and is released through Dispose.
 */
#pragma warning disable 1591

namespace ElectricWatch
{
    using System;
    using System.IO;
    using System.Net;
    
    
    public class FtpControl : System.IDisposable
    {
        
        public System.Uri bUri;
        
        public System.Net.FtpWebRequest ftpReq;
        
        public string userip;
        
        public string adrno;
        
        public string fnamebe;
        
        public string fnameaf;
        
        /// <summary>
        /// Points to native memory from Module1.malloc that this instance owns and frees only in
        /// Dispose(true).
        /// </summary>
        public unsafe int* renameflg;
        
        public string errmsg;
        
        public int tbcolorindex;
        
        public string ftphost;
        
        public string ftppass;
        
        public unsafe FtpControl()
        {
            // The block is allocated, zeroed, and then set to 0 again through FtpPrj_SetFlg.
            renameflg = ((int*)(Module1.malloc(4U)));
            Module1.memset(renameflg, 0, 4U);
            this.FtpPrj_SetFlg(renameflg, 0);
            tbcolorindex = 0;
        }
        
        private unsafe void FreeRenameFlag()
        {
            Module1.free(renameflg);
        }
        
        public bool FtpConnection(string luri)
        {
            // Each call builds a new request and replaces ftpReq, because an FtpWebRequest serves
            // one operation only.
            this.ftpReq = ((System.Net.FtpWebRequest)(System.Net.WebRequest.Create(luri)));
            // The user name for the credential is taken from ftphost.
            this.ftpReq.Credentials = new System.Net.NetworkCredential(this.ftphost, this.ftppass);
            // False selects ASCII transfer mode rather than binary.
            this.ftpReq.UseBinary = false;
            this.ftpReq.UsePassive = true;
            return true;
        }
        
        public void FtpPrj_SetAccessData(string ip, string adr, string host, string pass)
        {
            // Only null arguments fall back to the fixed defaults; an empty string is kept as
            // given.
            if ((ip == null))
            {
                this.userip = "192.168.0.36";
            }
            else
            {
                this.userip = ip;
            }
            if ((adr == null))
            {
                this.adrno = "000";
            }
            else
            {
                this.adrno = adr;
            }
            if ((host == null))
            {
                this.ftphost = "root";
            }
            else
            {
                this.ftphost = host;
            }
            if ((pass == null))
            {
                this.ftppass = "root";
            }
            else
            {
                this.ftppass = pass;
            }
        }
        
        public bool FtpPrj_SetFileRename(string l_fnamebe, string l_fnameaf, int mode)
        {
            System.Net.FtpWebResponse res = null;
            bool ret = true;
            System.Net.FtpWebResponse response = null;
            
            string inturi = "ftp://" + this.userip + "/%2fwww/htdocs/" + l_fnamebe;
            this.FtpConnection(inturi);
            this.ftpReq.RenameTo = l_fnameaf;
            this.ftpReq.Method = "RENAME";
            try
            {
                response = ((System.Net.FtpWebResponse)(this.ftpReq.GetResponse()));
                // Mode only chooses the message and colour; any value other than 0 or 1 leaves
                // both unchanged while ret stays true.
                switch (mode)
                {
                    case 0:
                        this.errmsg = "正常終了 リネーム中";
                        tbcolorindex = 2;
                        break;
                    case 1:
                        errmsg = "正常終了 リネーム前に変換済み";
                        tbcolorindex = 0;
                        break;
                }
            }
            catch (System.Net.WebException err)
            {
                // Every WebException status gives the same message and colour 1. Only
                // ConnectFailure and ProtocolError keep err.Response, so that it can be closed
                // below. Other exception types are not caught here.
                ret = false;
                if ((err.Status == System.Net.WebExceptionStatus.ConnectFailure))
                {
                    errmsg = "FTP失敗";
                    res = ((System.Net.FtpWebResponse)(err.Response));
                }
                else if ((err.Status == System.Net.WebExceptionStatus.ProtocolError))
                {
                    errmsg = "FTP失敗";
                    res = ((System.Net.FtpWebResponse)(err.Response));
                }
                else
                {
                    errmsg = "FTP失敗";
                }
                tbcolorindex = 1;
            }
            //応答と接続を閉じる
            if (response != null)
            {
                response.Close();
            }
            if (res != null)
            {
                res.Close();
            }
            return ret;
        }
        
        public void FtpPrj_SetRenameData(int mode)
        {
            if ((mode == 0))
            {
                // For example, adrno "012" with mode 0 renames S012_mon.cfg to _S012_mon.cfg; any
                // nonzero mode uses the R prefix.
                fnamebe = ("S" + this.adrno) + "_mon.cfg";
                fnameaf = ("_S" + this.adrno) + "_mon.cfg";
            }
            else
            {
                fnamebe = ("R" + this.adrno) + "_mon.cfg";
                fnameaf = ("_R" + this.adrno) + "_mon.cfg";
            }
        }
        
        /// <summary>
        /// Writes through the pointer, so f must point to a valid int, such as renameflg.
        /// </summary>
        public unsafe void FtpPrj_SetFlg(int* f, int type)
        {
            *f = type;
        }
        
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public int FtpPrj_GetFlg(int f)
        {
            return f;
        }
        
        protected virtual void Dispose(bool b)
        {
            // The native block is freed only when b is true, which is the path Dispose() takes.
            if (b)
            {
                this.FreeRenameFlag();
            }
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
