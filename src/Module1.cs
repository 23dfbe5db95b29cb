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
        if (fpath == (sbyte*)0)
        {
            fpath = (sbyte*)Module1.malloc(1024u);
            Module1.memset((void*)fpath, 0, 1024u);
        }
    }

    unsafe void afs()
    {
        Module1.free((void*)fpath);
        fpath = null;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
        if (b)
        {
            afs();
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

    unsafe void aft()
    {
        Module1.free((void*)LV_Param_P);
        LV_Param_P = null;
    }

    public void ApplicationClose()
    {
        return;
    }

    public unsafe void SetLv_ParamInit()
    {
        Module1.free((void*)LV_Param_P);
        LV_Param_P = (int*)Module1.malloc(88u);
        Module1.memset((void*)LV_Param_P, 0, 88u);
        return;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
        if (b)
        {
            try
            {
                aft();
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
        int num;
        int num2;
        ArrayList arrayLists;
        ArrayList arrayLists1;
        int num3;
        int num4;
        ArrayList arrayLists2;
        ArrayList arrayLists3;
        int num5;
        int num6;
        IDisposable disposable;
        IDisposable disposable1;
        IDisposable disposable2;
        IDisposable disposable3;
        IDisposable disposable4;
        IDisposable disposable5;
        IDisposable disposable6;
        IDisposable disposable7;
        arrayLists3 = null;
        arrayLists2 = null;
        arrayLists1 = null;
        steiBox = null;
        num = 0;
        num5 = 0;
        num6 = 0;
        d = new ArrayList();
        wl = new ArrayList();
        int[] numArray = new int[] { 6400, 6400, 6656, 6912, 6912, 7424, 7424, 7680, 7680, 7936, 7936, 6144, 6144, 7168, 7168 };
        num = 0;
        while (num < 5)
        {
            arrayLists1 = new ArrayList();
            arrayLists = new ArrayList();
            for (num2 = 0; num2 < 3; num2++)
            {
                arrayLists2 = new ArrayList();
                steiBox = new SteiBox()
                {
                    flg = 0
                };
                if (num5 % 2 != 0)
                {
                    num3 = 128;
                }
                else
                {
                    num3 = 1;
                }
                for (num4 = 0; num4 <= 100; num4++)
                {
                    if (num4 == 0)
                    {
                        steiBox.bp = new SteiData[101];
                    }
                    steiBox.bp[num4] = new SteiData()
                    {
                        p = 0,
                        cmd = numArray[num6] + num3 + num4
                    };
                }
                num6++;
                num5++;
                arrayLists2.Add(steiBox);
                arrayLists1.Add(arrayLists2);
                if (steiBox != null)
                {
                    disposable2 = steiBox as IDisposable;
                    disposable2.Dispose();
                }
                if (arrayLists2 != null)
                {
                    disposable3 = arrayLists2 as IDisposable;
                    if (disposable3 != null)
                    {
                        disposable3.Dispose();
                    }
                }
            }
            if (num == 0)
            {
                num5 = 0;
            }
            arrayLists.AddRange(arrayLists1);
            d.Add(arrayLists);
            if (arrayLists1 != null)
            {
                disposable = arrayLists1 as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            if (arrayLists != null)
            {
                disposable1 = arrayLists as IDisposable;
                if (disposable1 != null)
                {
                    disposable1.Dispose();
                }
            }
            num++;
        }
        num6 = 0;
        num = 0;
        while (num < 5)
        {
            arrayLists3 = new ArrayList();
            for (num2 = 0; num2 < 3; num2++)
            {
                steiBox = new SteiBox()
                {
                    flg = 0,
                    bp = new SteiData[] { new SteiData() { p = 0, cmd = num6 + 6784 }
                    }
                };
                num6++;
                arrayLists3.Add(steiBox);
            }
            wl.Add(arrayLists3);
            num++;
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
            disposable4 = steiBox as IDisposable;
            disposable4.Dispose();
        }
        if (arrayLists3 != null)
        {
            disposable5 = arrayLists3 as IDisposable;
            if (disposable5 != null)
            {
                disposable5.Dispose();
            }
        }
        if (arrayLists2 != null)
        {
            disposable6 = arrayLists2 as IDisposable;
            if (disposable6 != null)
            {
                disposable6.Dispose();
            }
        }
        if (arrayLists1 != null)
        {
            disposable7 = arrayLists1 as IDisposable;
            if (disposable7 != null)
            {
                disposable7.Dispose();
            }
        }
        steiBox = null;
        arrayLists3 = null;
        arrayLists2 = null;
        arrayLists1 = null;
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
            IDisposable disposable = d as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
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
            IDisposable disposable1 = wl as IDisposable;
            if (disposable1 != null)
            {
                disposable1.Dispose();
            }
            wl = null;
        }
        if (state != null)
        {
            IDisposable disposable2 = state as IDisposable;
            disposable2.Dispose();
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
        Newp[id].prm[0] = Convert.ToDouble(data);
        return;
    }

    public void SetDispFlg(int f)
    {
        dispflg = f;
        return;
    }

    public int GetDispFlg()
    {
        int num = dispflg;
        return num;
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
    public int __dcp_state;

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
    public static unsafe void acq(socketsys* comm)
    {
        comm->sendreq = 1;
    }

    /// <summary>
    /// 送信要求があれば要求を下ろして1を返す
    /// </summary>
    public static unsafe int acj(socketsys* comm)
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
    public static unsafe int ach(socketsys* comm)
    {
        if (comm->sock == IntPtr.Zero)
        {
            return 0;
        }
        return ((Socket)GCHandle.FromIntPtr(comm->sock).Target).Available > 0 ? 1 : 0;
    }
}
