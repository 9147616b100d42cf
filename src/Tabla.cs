/*
 * Keeps a ten-row score table whose rows each hold a white, a black and a points value in
 * InputFields, and shows the white and black totals as fill bars. Row values live in static
 * strings, so they persist across loads of this component while the app runs. Start copies those
 * strings into the fields and restores the bars from the static totals. The Calcular methods sum
 * the fields and update the totals and bars. Guardar writes the fields back to the statics, so
 * edits reach the next Start only if Guardar ran first.
 */
using ZalvoLor.Assets.LeaderboardManager;
using UnityEngine;
using UnityEngine.UI;

public class Tabla : MonoBehaviour
{
    public InputField ingresoBlancas1;
    public InputField ingresoNegras1; 
    /// <summary>
    /// Static row storage, three per row in the order white, black, points: row r uses lanzamientos
    /// 3(r-1), 3(r-1)+1 and 3(r-1)+2, so row 4 maps to 9, 10 and 11. The "0" start values keep
    /// int.Parse working on a first visit.
    /// </summary>
    public static string lanzamientos0 = "0";
    public static string lanzamientos1 = "0";
    public static string lanzamientos2 = "0";
    public InputField ingresoPuntos1;
    public InputField ingresoBlancas2;
    public InputField ingresoNegras2;
    public static string lanzamientos3 = "0";
    public static string lanzamientos4 = "0";
    public static string lanzamientos5 = "0";
    public InputField ingresoPuntos2;
    public InputField ingresoBlancas3;
    public InputField ingresoNegras3;
    public static string lanzamientos6 = "0";
    public static string lanzamientos7 = "0";
    public static string lanzamientos8 = "0";
    public InputField ingresoPuntos3;
    public InputField ingresoBlancas4;
    public InputField ingresoNegras4;
    public static string lanzamientos9 = "0";
    public static string lanzamientos10 = "0";
    public static string lanzamientos11 = "0";
    public InputField ingresoPuntos4;
    public InputField ingresoBlancas5;
    public InputField ingresoNegras5;
    public static string lanzamientos12 = "0";
    public static string lanzamientos13 = "0";
    public static string lanzamientos14 = "0";
    public InputField ingresoPuntos5;
    public InputField ingresoBlancas6;
    public InputField ingresoNegras6;
    public static string lanzamientos15 = "0";
    public static string lanzamientos16 = "0";
    public static string lanzamientos17 = "0";
    public InputField ingresoPuntos6;
    public InputField ingresoBlancas7;
    public InputField ingresoNegras7;
    public static string lanzamientos18 = "0";
    public static string lanzamientos19 = "0";
    public static string lanzamientos20 = "0";
    public InputField ingresoPuntos7;
    public InputField ingresoBlancas8;
    public InputField ingresoNegras8;
    public static string lanzamientos21 = "0";
    public static string lanzamientos22 = "0";
    public static string lanzamientos23 = "0";
    public InputField ingresoPuntos8;
    public InputField ingresoBlancas9;
    public InputField ingresoNegras9;
    public static string lanzamientos24 = "0";
    public static string lanzamientos25 = "0";
    public static string lanzamientos26 = "0";
    public InputField ingresoPuntos9;
    public InputField ingresoBlancas10;
    public InputField ingresoNegras10;
    public static string lanzamientos27 = "0";
    public static string lanzamientos28 = "0";
    public static string lanzamientos29 = "0";
    public InputField ingresoPuntos10;
    public InputField ingresoBlancasT;
    public InputField ingresoNegrasT;
    public InputField ingresoPuntosT;
    /// <summary>
    /// Static so the last computed total outlives the component, which lets Start refill the bar
    /// before any Calcular call runs again.
    /// </summary>
    public static int BlancasTotal;
    public static int NegrasTotal;
    public static int PuntosTotal;
    public Image BarraBlancas;
    public Image BarraNegras;
    /// <summary>
    /// Parent object of the white bar, shown only once CalcularB has run. BarraN plays the same
    /// role for CalcularN.
    /// </summary>
    public GameObject BarraB;
    public GameObject BarraN;
    /// <summary>
    /// Any Inspector value is replaced in Start, so the Calcular methods depend on Start having
    /// run.
    /// </summary>
    public float maximo;
    /// <summary>
    /// Set to 1 by CalcularB only; CalcularN leaves it unchanged, and nothing in this class reads
    /// it.
    /// </summary>
    public static int var_barras = 0;
    /// <summary>
    /// Restores the thirty fields from the statics, then recomputes the bar scale and fills from
    /// the saved totals.
    /// </summary>
    void Start()
    {
        ingresoBlancas1.text = lanzamientos0;
        ingresoNegras1.text = lanzamientos1;
        ingresoPuntos1.text = lanzamientos2;
        ingresoBlancas2.text = lanzamientos3;
        ingresoNegras2.text = lanzamientos4;
        ingresoPuntos2.text = lanzamientos5;
        ingresoBlancas3.text = lanzamientos6;
        ingresoNegras3.text = lanzamientos7;
        ingresoPuntos3.text = lanzamientos8;
        ingresoBlancas4.text = lanzamientos9;
        ingresoNegras4.text = lanzamientos10;
        ingresoPuntos4.text = lanzamientos11;
        ingresoBlancas5.text = lanzamientos12;
        ingresoNegras5.text = lanzamientos13;
        ingresoPuntos5.text = lanzamientos14;
        ingresoBlancas6.text = lanzamientos15;
        ingresoNegras6.text = lanzamientos16;
        ingresoPuntos6.text = lanzamientos17;
        ingresoBlancas7.text = lanzamientos18;
        ingresoNegras7.text = lanzamientos19;
        ingresoPuntos7.text = lanzamientos20;
        ingresoBlancas8.text = lanzamientos21;
        ingresoNegras8.text = lanzamientos22;
        ingresoPuntos8.text = lanzamientos23;
        ingresoBlancas9.text = lanzamientos24;
        ingresoNegras9.text = lanzamientos25;
        ingresoPuntos9.text = lanzamientos26;
        ingresoBlancas10.text = lanzamientos27;
        ingresoNegras10.text = lanzamientos28;
        ingresoPuntos10.text = lanzamientos29;
        // Ten rounds times Inicio.cantidad; with four beans, maximo is 40.
        maximo = Inicio.cantidad * 10;
        // maximo is a float, so this is float division: a total of 20 against 40 fills half the
        // bar. If maximo is 0 the ratio is infinite or NaN.
        BarraBlancas.fillAmount = BlancasTotal / maximo;
        BarraNegras.fillAmount = NegrasTotal / maximo;
    }
    public void CalcularB()
    {
        // int.Parse throws on empty, non-numeric or out-of-range text, so one bad field aborts the
        // sum and leaves BlancasTotal, the total field and the bar as they were. With each of the
        // ten rows at 3, the total is 30.
        BlancasTotal = int.Parse(ingresoBlancas1.text) + int.Parse(ingresoBlancas2.text) + int.Parse(ingresoBlancas3.text) + int.Parse(ingresoBlancas4.text) + int.Parse(ingresoBlancas5.text) + int.Parse(ingresoBlancas6.text) + int.Parse(ingresoBlancas7.text) + int.Parse(ingresoBlancas8.text) + int.Parse(ingresoBlancas9.text) + int.Parse(ingresoBlancas10.text);        
        ingresoBlancasT.text = BlancasTotal.ToString();
        // Image.fillAmount is clamped to 0..1, so a total above maximo shows a full bar. For
        // example, 30 against 40 fills three quarters.
        BarraBlancas.fillAmount = BlancasTotal / maximo;

        var_barras = 1;
        BarraB.SetActive(true);

        
    }
    /// <summary>
    /// Mirrors CalcularB for the black column, with the same parse rules and bar scaling.
    /// </summary>
    public void CalcularN()
    {
        NegrasTotal = int.Parse(ingresoNegras1.text) + int.Parse(ingresoNegras2.text) + int.Parse(ingresoNegras3.text) + int.Parse(ingresoNegras4.text) + int.Parse(ingresoNegras5.text) + int.Parse(ingresoNegras6.text) + int.Parse(ingresoNegras7.text) + int.Parse(ingresoNegras8.text) + int.Parse(ingresoNegras9.text) + int.Parse(ingresoNegras10.text);
        ingresoNegrasT.text = NegrasTotal.ToString();
        BarraNegras.fillAmount = NegrasTotal/maximo;
        BarraN.SetActive(true);
    }
    /// <summary>
    /// Points get a total field but no bar, so only the text and the static total change.
    /// </summary>
    public void CalcularP()
    {
        PuntosTotal = int.Parse(ingresoPuntos1.text) + int.Parse(ingresoPuntos2.text) + int.Parse(ingresoPuntos3.text) + int.Parse(ingresoPuntos4.text) + int.Parse(ingresoPuntos5.text) + int.Parse(ingresoPuntos6.text) + int.Parse(ingresoPuntos7.text) + int.Parse(ingresoPuntos8.text) + int.Parse(ingresoPuntos9.text) + int.Parse(ingresoPuntos10.text);
        ingresoPuntosT.text = PuntosTotal.ToString();
    }
    /// <summary>
    /// Stores the raw field text, not parsed numbers, so anything typed, even invalid text, comes
    /// back in the next Start and fails only when a Calcular method parses it. Totals are not saved
    /// here; they persist only from the last Calcular call.
    /// </summary>
    public void Guardar()
    {
        lanzamientos0 = ingresoBlancas1.text;
        lanzamientos1 = ingresoNegras1.text;
        lanzamientos2 = ingresoPuntos1.text ;
        lanzamientos3 = ingresoBlancas2.text;
        lanzamientos4 = ingresoNegras2.text;
        lanzamientos5 = ingresoPuntos2.text;
        lanzamientos6 = ingresoBlancas3.text;
        lanzamientos7= ingresoNegras3.text;
        lanzamientos8 = ingresoPuntos3.text;
        lanzamientos9 = ingresoBlancas4.text;
        lanzamientos10 = ingresoNegras4.text;
        lanzamientos11 = ingresoPuntos4.text;
        lanzamientos12 = ingresoBlancas5.text;
        lanzamientos13 = ingresoNegras5.text;
        lanzamientos14 = ingresoPuntos5.text;
        lanzamientos15 = ingresoBlancas6.text;
        lanzamientos16 = ingresoNegras6.text;
        lanzamientos17 = ingresoPuntos6.text;
        lanzamientos18 = ingresoBlancas7.text;
        lanzamientos19 = ingresoNegras7.text;
        lanzamientos20 = ingresoPuntos7.text;
        lanzamientos21 = ingresoBlancas8.text;
        lanzamientos22= ingresoNegras8.text;
        lanzamientos23= ingresoPuntos8.text;
        lanzamientos24 = ingresoBlancas9.text;
        lanzamientos25 = ingresoNegras9.text;
        lanzamientos26 = ingresoPuntos9.text;
        lanzamientos27 = ingresoBlancas10.text;
        lanzamientos28 = ingresoNegras10.text;
        lanzamientos29 = ingresoPuntos10.text;
    }
}
