using ElectricWatch;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Security;
using System.Threading;
using System.Windows.Forms;

public class setprofile : IDisposable
{
    public unsafe sbyte* fpath;

    public unsafe setprofile()
    {
        if (fpath == null)
        {
            fpath = (sbyte*)Module1.malloc(1024u);
            Module1.memset(fpath, 0, 1024u);
        }
    }

    unsafe void FreeFpath()
    {
        Module1.free(fpath);
        fpath = null;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
        if (b)
        {
            FreeFpath();
        }
        return;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        return;
    }


}

public class EleWatch : setprofile
{
    public unsafe socketsys* comm;

    public unsafe int* LV_Param_P;

    public EleWatch()
    {
        bool flag = false;
        try
        {
            SetLv_ParamInit();
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                base.Dispose(true);
            }
        }
        return;
    }

    unsafe void FreeLvParam()
    {
        Module1.free(LV_Param_P);
        LV_Param_P = null;
    }

    public void ApplicationClose()
    {
        return;
    }

    public unsafe void SetLv_ParamInit()
    {
        Module1.free(LV_Param_P);
        LV_Param_P = (int*)Module1.malloc(88u);
        Module1.memset(LV_Param_P, 0, 88u);
        return;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
        if (b)
        {
            try
            {
                FreeLvParam();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
        return;
    }
}

public class ParamRead : setprofile
{
    public string name;

    public int cmd;

    public int listno;

    public double value;

    public double value_buf;

    public int index;

    public int unitflg;

    public int unitno;

    public int unitmatchflg;

    public ParamRead()
    {
        bool flag = false;
        try
        {
            SetParamInit();
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                base.Dispose(true);
            }
        }
        return;
    }

    public void SetParamInit()
    {
        cmd = 0;
        listno = 0;
        value = 0;
        value_buf = 0;
        index = 0;
        unitflg = 0;
        unitmatchflg = 0;
        return;
    }

    public void SetParamData(string name, int cmd, int listno, int unitflg, int Pindex, int Punitno)
    {
        this.name = name;
        this.cmd = cmd;
        this.listno = listno;
        this.unitflg = unitflg;
        index = Pindex;
        unitno = Punitno;
        return;
    }
}

public class ParamBuffer : setprofile
{
    public int cmd;
    public int param;

    public ParamBuffer()
    {
        return;
    }
}

public class SteiData : setprofile
{
    public int cmd;

    public double p;

    public SteiData()
    {
        return;
    }
}

public class SteiBox : setprofile
{
    public int flg;

    public SteiData[] bp;

    public SteiBox()
    {
        return;
    }
}

public class ParamStei : setprofile
{
    public ParamBuffer[] pWatch;

    public ArrayList d;

    public ArrayList wl;

    public SteiData state;

    public int histnum;

    public int ni;

    public int nj;

    public int nk;

    public int chartmakenum;

    public int chartmakeflg;

    public int steibitflg;

    public ParamStei()
    {
    }

    public void SetParamInit()
    {
        SteiBox steiBox;
        int i;
        int j;
        ArrayList hist;
        ArrayList phases;
        int offset;
        int k;
        ArrayList boxes;
        ArrayList level;
        int boxno;
        int cmdno;
        level = null;
        boxes = null;
        phases = null;
        steiBox = null;
        i = 0;
        boxno = 0;
        cmdno = 0;
        d = new ArrayList();
        wl = new ArrayList();
        int[] cmdbase = new int[] { 6400, 6400, 6656, 6912, 6912, 7424, 7424, 7680, 7680, 7936, 7936, 6144, 6144, 7168, 7168 };
        i = 0;
        while (i < 5)
        {
            phases = new ArrayList();
            hist = new ArrayList();
            for (j = 0; j < 3; j++)
            {
                boxes = new ArrayList();
                steiBox = new SteiBox()
                {
                    flg = 0
                };
                if (boxno % 2 != 0)
                {
                    offset = 128;
                }
                else
                {
                    offset = 1;
                }
                for (k = 0; k <= 100; k++)
                {
                    if (k == 0)
                    {
                        steiBox.bp = new SteiData[101];
                    }
                    steiBox.bp[k] = new SteiData()
                    {
                        p = 0,
                        cmd = cmdbase[cmdno] + offset + k
                    };
                }
                cmdno++;
                boxno++;
                boxes.Add(steiBox);
                phases.Add(boxes);
                if (steiBox != null)
                {
                    steiBox.Dispose();
                }
            }
            if (i == 0)
            {
                boxno = 0;
            }
            hist.AddRange(phases);
            d.Add(hist);
            i++;
        }
        cmdno = 0;
        i = 0;
        while (i < 5)
        {
            level = new ArrayList();
            for (j = 0; j < 3; j++)
            {
                steiBox = new SteiBox()
                {
                    flg = 0,
                    bp = new SteiData[] { new SteiData() { p = 0, cmd = cmdno + 6784 }
                    }
                };
                cmdno++;
                level.Add(steiBox);
            }
            wl.Add(level);
            i++;
        }
        state = new SteiData()
        {
            cmd = 12545,
            p = 0
        };
        histnum = 0;
        nk = 0;
        nj = 0;
        ni = 0;
        chartmakenum = 0;
        chartmakeflg = 0;
        if (steiBox != null)
        {
            steiBox.Dispose();
        }
        steiBox = null;
        level = null;
        boxes = null;
        phases = null;
        return;
    }

    /// <summary>
    /// 瞬停データの箱と中のデータの領域を解放する
    /// </summary>
    private static void SetParamDeleteBox(SteiBox box)
    {
        foreach (SteiData data in box.bp)
        {
            data.Dispose();
        }
        box.Dispose();
    }

    public void SetParamDelete()
    {
        if (d != null)
        {
            //ArrayListはIDisposableではないため、中の瞬停データを解放する
            foreach (ArrayList hist in d)
            {
                foreach (ArrayList phase in hist)
                {
                    foreach (SteiBox box in phase)
                    {
                        SetParamDeleteBox(box);
                    }
                }
            }
            d = null;
        }
        if (wl != null)
        {
            foreach (ArrayList level in wl)
            {
                foreach (SteiBox box in level)
                {
                    SetParamDeleteBox(box);
                }
            }
            wl = null;
        }
        if (state != null)
        {
            state.Dispose();
            state = null;
        }
        return;
    }
}

public class ParmeChart : setprofile
{

    public SteiData[] chartdata;

    public ArrayList cd;

    public int histnum;

    public int souden;

    public int clearflg;

    public string name;

    public ParmeChart()
    {
        return;
    }
}

public class ParamWlList : setprofile
{
    public ArrayList wld;
    public int htmode;

    public ParamWlList()
    {
        return;
    }
}

public class LogingDataParam : setprofile
{
    public string name;

    public int cmd;

    public int dispno;

    public int unitflg;

    public ValueType[] prm;

    public LogingDataParam()
    {
        return;
    }
}

public class LogingData : setprofile
{
    public LogingDataParam[] p;

    public LogingDataParam[] Newp;

    public int num;

    public int logingnum;

    public int dispflg;

    public void ClearLogData()
    {
        if (p != null)
        {
            for (int i = 0; i < num; i++)
            {
                for (int j = 0; j < logingnum; j++)
                {
                    p[i].prm[j] = 0d;
                }
            }
        }
        return;
    }

    public void SetLogData(double data, int id)
    {
        Newp[id].prm[0] = data;
        return;
    }

    public void SetDispFlg(int f)
    {
        dispflg = f;
        return;
    }

    public int GetDispFlg()
    {
        return dispflg;
    }

    public LogingData()
    {
        return;
    }
}

public class LogChartYMax : setprofile
{
    public string name;

    public int value;

    public int minvalue;

    public LogChartYMax()
    {
        return;
    }
}

/// <summary>
/// ターミナルとの接続状態 (アンマネージド)
/// </summary>
public struct socketsys
{
    /// <summary>DCPの状態 (0:DCP起動中)</summary>
    public int dcp_state;

    /// <summary>送信要求 (1:要求あり)</summary>
    public int sendreq;

    /// <summary>接続中のソケット (GCHandle)、未接続は0</summary>
    public IntPtr sock;
}

public static class Module1
{
    public static unsafe void* malloc(uint size)
    {
        return (void*)Marshal.AllocHGlobal((int)size);
    }

    public static unsafe void free(void* p)
    {
        if (p != null)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    public static unsafe void memset(void* p, int c, uint size)
    {
        for (uint i = 0; i < size; i++)
        {
            ((byte*)p)[i] = (byte)c;
        }
    }

    public static void Sleep(uint ms)
    {
        Thread.Sleep((int)ms);
    }

    /// <summary>
    /// 送受信の準備 (送信要求を立てる)
    /// </summary>
    public static unsafe void SetSendReq(socketsys* comm)
    {
        comm->sendreq = 1;
    }

    /// <summary>
    /// 送信要求があれば要求を下ろして1を返す
    /// </summary>
    public static unsafe int TakeSendReq(socketsys* comm)
    {
        if (comm->sendreq == 0)
        {
            return 0;
        }
        comm->sendreq = 0;
        return 1;
    }

    /// <summary>
    /// ターミナルの応答が届いていれば1を返す
    /// </summary>
    public static unsafe int ChkRecvData(socketsys* comm)
    {
        if (comm->sock == IntPtr.Zero)
        {
            return 0;
        }
        return ((Socket)GCHandle.FromIntPtr(comm->sock).Target).Available > 0 ? 1 : 0;
    }
}
