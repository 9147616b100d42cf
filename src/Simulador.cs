/*
 * Simulates throws of two-coloured beans and tallies them on a Unity UI. Start reads the number of
 * beans per throw from Inicio.cantidad and sets how many throws the session allows and which table
 * rows are visible. It also gathers the Inspector-assigned bean objects and text cells into
 * indexed lists and hides every bean. Each call to Simular randomly colours the next total_habas
 * bean slots, then calls Tabular, which fills that throw's row, scores it and updates the running
 * totals and two fill bars. The counters lanzamiento and var_haba persist between calls, so beans
 * and rows fill forward and are never reset within a session.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Simulador : MonoBehaviour
{
    /// <summary>
    /// One Text cell per throw: index k holds the white count, black count or points for throw k+1,
    /// and Tabular writes it at lanzamiento-1. Start appends 25 entries to each list, which bounds
    /// the longest session at 25 throws.
    /// </summary>
    public List<Text> tabla_blancas = new List<Text>();
    public List<Text> tabla_negras = new List<Text>();
    public List<Text> tabla_puntajes = new List<Text>();

    /// <summary>
    /// Parallel lists of 100 bean slots: slot i has a white and a black object, and once that slot
    /// has been thrown exactly one of the pair is shown. Simular reaches each slot through
    /// var_haba.
    /// </summary>
    public List<GameObject> habas_blancas = new List<GameObject>();
    public List<GameObject> habas_negras = new List<GameObject>();

    /// <summary>
    /// Throws allowed this session, set by Start from total_habas: 25 for 4 beans, 12 for 8 and 8
    /// for 12. Any other count leaves it at 0, so Simular returns at once.
    /// </summary>
    int lanzamientos;
    /// <summary>
    /// Throws made so far. Simular increments it before calling Tabular, so Tabular uses
    /// lanzamiento-1 as the 0-based table row.
    /// </summary>
    int lanzamiento;
    /// <summary>
    /// Beans per throw, copied from Inicio.cantidad in Start and used both as the loop count in
    /// Simular and as the all-one-colour test in Tabular.
    /// </summary>
    int total_habas;
    /// <summary>
    /// Session-long white and black counts that drive the totals text and the fill bars; nothing in
    /// this class resets them.
    /// </summary>
    int n_habas_blancas;
    int n_habas_negras;
    /// <summary>
    /// Per-throw counts, zeroed at the start of each Simular call and read by Tabular to fill one
    /// row and score it.
    /// </summary>
    int n_b;
    int n_n;
    /// <summary>
    /// Random result for one bean: 0 shows the white object of the slot, 1 the black one.
    /// </summary>
    int color;
    /// <summary>
    /// Points for the latest throw only; total_puntaje accumulates them across the session.
    /// </summary>
    int puntos;
    int total_puntaje;
    /// <summary>
    /// Next unused bean slot. It advances by one per bean and is never reset, so throw t (0-based)
    /// uses slots t*total_habas to t*total_habas+total_habas-1; with 4 beans the third throw uses
    /// slots 8 to 11.
    /// </summary>
    int var_haba;
    public Text total_blancas;
    public Text total_negras;
    public Text total_puntos;
    /// <summary>
    /// Bars whose fillAmount Tabular sets to each colour's share of max.
    /// </summary>
    public Image B_Blancas;
    public Image B_Negras;
    /// <summary>
    /// Total beans the session will throw, lanzamientos * total_habas. Start overwrites any
    /// Inspector value. It is the denominator of both fill bars, so their fills sum to 1 only after
    /// the last throw: 25*4 = 100, 12*8 = 96 and 8*12 = 96, all within the 100 bean slots.
    /// </summary>
    public float max;

    /// <summary>
    /// Inspector-assigned white bean objects. Start appends them to habas_blancas in numeric order,
    /// so habablanca N becomes index N-1.
    /// </summary>
    public GameObject habablanca1;
    public GameObject habablanca2;
    public GameObject habablanca3;
    public GameObject habablanca4;
    public GameObject habablanca5;
    public GameObject habablanca6;
    public GameObject habablanca7;
    public GameObject habablanca8;
    public GameObject habablanca9;
    public GameObject habablanca10;
    public GameObject habablanca11;
    public GameObject habablanca12;
    public GameObject habablanca13;
    public GameObject habablanca14;
    public GameObject habablanca15;
    public GameObject habablanca16;
    public GameObject habablanca17;
    public GameObject habablanca18;
    public GameObject habablanca19;
    public GameObject habablanca20;
    public GameObject habablanca21;
    public GameObject habablanca22;
    public GameObject habablanca23;
    public GameObject habablanca24;
    public GameObject habablanca25;
    public GameObject habablanca26;
    public GameObject habablanca27;
    public GameObject habablanca28;
    public GameObject habablanca29;
    public GameObject habablanca30;
    public GameObject habablanca31;
    public GameObject habablanca32;
    public GameObject habablanca33;
    public GameObject habablanca34;
    public GameObject habablanca35;
    public GameObject habablanca36;
    public GameObject habablanca37;
    public GameObject habablanca38;
    public GameObject habablanca39;
    public GameObject habablanca40;
    public GameObject habablanca41;
    public GameObject habablanca42;
    public GameObject habablanca43;
    public GameObject habablanca44;
    public GameObject habablanca45;
    public GameObject habablanca46;
    public GameObject habablanca47;
    public GameObject habablanca48;
    public GameObject habablanca49;
    public GameObject habablanca50;
    public GameObject habablanca51;
    public GameObject habablanca52;
    public GameObject habablanca53;
    public GameObject habablanca54;
    public GameObject habablanca55;
    public GameObject habablanca56;
    public GameObject habablanca57;
    public GameObject habablanca58;
    public GameObject habablanca59;
    public GameObject habablanca60;
    public GameObject habablanca61;
    public GameObject habablanca62;
    public GameObject habablanca63;
    public GameObject habablanca64;
    public GameObject habablanca65;
    public GameObject habablanca66;
    public GameObject habablanca67;
    public GameObject habablanca68;
    public GameObject habablanca69;
    public GameObject habablanca70;
    public GameObject habablanca71;
    public GameObject habablanca72;
    public GameObject habablanca73;
    public GameObject habablanca74;
    public GameObject habablanca75;
    public GameObject habablanca76;
    public GameObject habablanca77;
    public GameObject habablanca78;
    public GameObject habablanca79;
    public GameObject habablanca80;
    public GameObject habablanca81;
    public GameObject habablanca82;
    public GameObject habablanca83;
    public GameObject habablanca84;
    public GameObject habablanca85;
    public GameObject habablanca86;
    public GameObject habablanca87;
    public GameObject habablanca88;
    public GameObject habablanca89;
    public GameObject habablanca90;
    public GameObject habablanca91;
    public GameObject habablanca92;
    public GameObject habablanca93;
    public GameObject habablanca94;
    public GameObject habablanca95;
    public GameObject habablanca96;
    public GameObject habablanca97;
    public GameObject habablanca98;
    public GameObject habablanca99;
    public GameObject habablanca100;

    /// <summary>
    /// Black counterparts of the white beans. hablanegra N becomes habas_negras index N-1 and is
    /// paired with habablanca N through that shared index.
    /// </summary>
    public GameObject hablanegra1;
    public GameObject hablanegra2;
    public GameObject hablanegra3;
    public GameObject hablanegra4;
    public GameObject hablanegra5;
    public GameObject hablanegra6;
    public GameObject hablanegra7;
    public GameObject hablanegra8;
    public GameObject hablanegra9;
    public GameObject hablanegra10;
    public GameObject hablanegra11;
    public GameObject hablanegra12;
    public GameObject hablanegra13;
    public GameObject hablanegra14;
    public GameObject hablanegra15;
    public GameObject hablanegra16;
    public GameObject hablanegra17;
    public GameObject hablanegra18;
    public GameObject hablanegra19;
    public GameObject hablanegra20;
    public GameObject hablanegra21;
    public GameObject hablanegra22;
    public GameObject hablanegra23;
    public GameObject hablanegra24;
    public GameObject hablanegra25;
    public GameObject hablanegra26;
    public GameObject hablanegra27;
    public GameObject hablanegra28;
    public GameObject hablanegra29;
    public GameObject hablanegra30;
    public GameObject hablanegra31;
    public GameObject hablanegra32;
    public GameObject hablanegra33;
    public GameObject hablanegra34;
    public GameObject hablanegra35;
    public GameObject hablanegra36;
    public GameObject hablanegra37;
    public GameObject hablanegra38;
    public GameObject hablanegra39;
    public GameObject hablanegra40;
    public GameObject hablanegra41;
    public GameObject hablanegra42;
    public GameObject hablanegra43;
    public GameObject hablanegra44;
    public GameObject hablanegra45;
    public GameObject hablanegra46;
    public GameObject hablanegra47;
    public GameObject hablanegra48;
    public GameObject hablanegra49;
    public GameObject hablanegra50;
    public GameObject hablanegra51;
    public GameObject hablanegra52;
    public GameObject hablanegra53;
    public GameObject hablanegra54;
    public GameObject hablanegra55;
    public GameObject hablanegra56;
    public GameObject hablanegra57;
    public GameObject hablanegra58;
    public GameObject hablanegra59;
    public GameObject hablanegra60;
    public GameObject hablanegra61;
    public GameObject hablanegra62;
    public GameObject hablanegra63;
    public GameObject hablanegra64;
    public GameObject hablanegra65;
    public GameObject hablanegra66;
    public GameObject hablanegra67;
    public GameObject hablanegra68;
    public GameObject hablanegra69;
    public GameObject hablanegra70;
    public GameObject hablanegra71;
    public GameObject hablanegra72;
    public GameObject hablanegra73;
    public GameObject hablanegra74;
    public GameObject hablanegra75;
    public GameObject hablanegra76;
    public GameObject hablanegra77;
    public GameObject hablanegra78;
    public GameObject hablanegra79;
    public GameObject hablanegra80;
    public GameObject hablanegra81;
    public GameObject hablanegra82;
    public GameObject hablanegra83;
    public GameObject hablanegra84;
    public GameObject hablanegra85;
    public GameObject hablanegra86;
    public GameObject hablanegra87;
    public GameObject hablanegra88;
    public GameObject hablanegra89;
    public GameObject hablanegra90;
    public GameObject hablanegra91;
    public GameObject hablanegra92;
    public GameObject hablanegra93;
    public GameObject hablanegra94;
    public GameObject hablanegra95;
    public GameObject hablanegra96;
    public GameObject hablanegra97;
    public GameObject hablanegra98;
    public GameObject hablanegra99;
    public GameObject hablanegra100;

    /// <summary>
    /// Per-throw table cells: blancasN, negrasN and puntajeN form row N and become index N-1 of
    /// tabla_blancas, tabla_negras and tabla_puntajes.
    /// </summary>
    public Text blancas1;
    public Text blancas2;
    public Text blancas3;
    public Text blancas4;
    public Text blancas5;
    public Text blancas6;
    public Text blancas7;
    public Text blancas8;
    public Text blancas9;
    public Text blancas10;
    public Text blancas11;
    public Text blancas12;
    public Text blancas13;
    public Text blancas14;
    public Text blancas15;
    public Text blancas16;
    public Text blancas17;
    public Text blancas18;
    public Text blancas19;
    public Text blancas20;
    public Text blancas21;
    public Text blancas22;
    public Text blancas23;
    public Text blancas24;
    public Text blancas25;

    public Text negras1;
    public Text negras2;
    public Text negras3;
    public Text negras4;
    public Text negras5;
    public Text negras6;
    public Text negras7;
    public Text negras8;
    public Text negras9;
    public Text negras10;
    public Text negras11;
    public Text negras12;
    public Text negras13;
    public Text negras14;
    public Text negras15;
    public Text negras16;
    public Text negras17;
    public Text negras18;
    public Text negras19;
    public Text negras20;
    public Text negras21;
    public Text negras22;
    public Text negras23;
    public Text negras24;
    public Text negras25;


    public Text puntaje1;
    public Text puntaje2;
    public Text puntaje3;
    public Text puntaje4;
    public Text puntaje5;
    public Text puntaje6;
    public Text puntaje7;
    public Text puntaje8;
    public Text puntaje9;
    public Text puntaje10;
    public Text puntaje11;
    public Text puntaje12;
    public Text puntaje13;
    public Text puntaje14;
    public Text puntaje15;
    public Text puntaje16;
    public Text puntaje17;
    public Text puntaje18;
    public Text puntaje19;
    public Text puntaje20;
    public Text puntaje21;
    public Text puntaje22;
    public Text puntaje23;
    public Text puntaje24;
    public Text puntaje25;

    /// <summary>
    /// Rows 9 to 25 of the table as whole objects, which Start shows or hides by bean count so the
    /// visible rows match the throw count. Rows 1 to 8 are not toggled here, which equals the
    /// smallest throw count of 8.
    /// </summary>
    public GameObject tabla9;
    public GameObject tabla10;
    public GameObject tabla11;
    public GameObject tabla12;
    public GameObject tabla13;
    public GameObject tabla14;
    public GameObject tabla15;
    public GameObject tabla16;
    public GameObject tabla17;
    public GameObject tabla18;
    public GameObject tabla19;
    public GameObject tabla20;
    public GameObject tabla21;
    public GameObject tabla22;
    public GameObject tabla23;
    public GameObject tabla24;
    public GameObject tabla25;


    // Start is called before the first frame update
    void Start()
    {
        // The bean count is read only once, here, so a later change to Inicio.cantidad does not
        // affect this session.
        total_habas = Inicio.cantidad;
        // There is no default case: any other count keeps lanzamientos at 0 and leaves rows 9 to
        // 25 in their scene state.
        switch(total_habas)
        {
            // 4 beans give 25 throws with all rows shown, filling all 100 bean slots.
            case 4:
                lanzamientos = 25;
                tabla9.SetActive(true);
                tabla10.SetActive(true);
                tabla11.SetActive(true);
                tabla12.SetActive(true);
                tabla13.SetActive(true);
                tabla14.SetActive(true);
                tabla15.SetActive(true);
                tabla16.SetActive(true);
                tabla17.SetActive(true);
                tabla18.SetActive(true);
                tabla19.SetActive(true);
                tabla20.SetActive(true);
                tabla21.SetActive(true);
                tabla22.SetActive(true);
                tabla23.SetActive(true);
                tabla24.SetActive(true);
                tabla25.SetActive(true);
                break;

            // 8 beans give 12 throws: rows 9 to 12 are shown and rows 13 to 25 hidden, and 96 of
            // the 100 slots are used.
            case 8:
                lanzamientos = 12;
                tabla9.SetActive(true);
                tabla10.SetActive(true);
                tabla11.SetActive(true);
                tabla12.SetActive(true);
                tabla13.SetActive(false);
                tabla14.SetActive(false);
                tabla15.SetActive(false);
                tabla16.SetActive(false);
                tabla17.SetActive(false);
                tabla18.SetActive(false);
                tabla19.SetActive(false);
                tabla20.SetActive(false);
                tabla21.SetActive(false);
                tabla22.SetActive(false);
                tabla23.SetActive(false);
                tabla24.SetActive(false);
                tabla25.SetActive(false);
                break;

            // 12 beans give 8 throws: every toggled row is hidden, leaving rows 1 to 8, and 96
            // slots are used.
            case 12:
                lanzamientos = 8;
                tabla9.SetActive(false);
                tabla10.SetActive(false);
                tabla11.SetActive(false);
                tabla12.SetActive(false);
                tabla13.SetActive(false);
                tabla14.SetActive(false);
                tabla15.SetActive(false);
                tabla16.SetActive(false);
                tabla17.SetActive(false);
                tabla18.SetActive(false);
                tabla19.SetActive(false);
                tabla20.SetActive(false);
                tabla21.SetActive(false);
                tabla22.SetActive(false);
                tabla23.SetActive(false);
                tabla24.SetActive(false);
                tabla25.SetActive(false);
                break;
        }     
        
        // The order of these calls fixes each bean's slot index, so habablanca N must be added
        // N-th to match the black bean in the same spot.
        habas_blancas.Add(habablanca1);
        habas_blancas.Add(habablanca2);
        habas_blancas.Add(habablanca3);
        habas_blancas.Add(habablanca4);
        habas_blancas.Add(habablanca5);
        habas_blancas.Add(habablanca6);
        habas_blancas.Add(habablanca7);
        habas_blancas.Add(habablanca8);
        habas_blancas.Add(habablanca9);
        habas_blancas.Add(habablanca10);
        habas_blancas.Add(habablanca11);
        habas_blancas.Add(habablanca12);
        habas_blancas.Add(habablanca13);
        habas_blancas.Add(habablanca14);
        habas_blancas.Add(habablanca15);
        habas_blancas.Add(habablanca16);
        habas_blancas.Add(habablanca17);
        habas_blancas.Add(habablanca18);
        habas_blancas.Add(habablanca19);
        habas_blancas.Add(habablanca20);
        habas_blancas.Add(habablanca21);
        habas_blancas.Add(habablanca22);
        habas_blancas.Add(habablanca23);
        habas_blancas.Add(habablanca24);
        habas_blancas.Add(habablanca25);
        habas_blancas.Add(habablanca26);
        habas_blancas.Add(habablanca27);
        habas_blancas.Add(habablanca28);
        habas_blancas.Add(habablanca29);
        habas_blancas.Add(habablanca30);
        habas_blancas.Add(habablanca31);
        habas_blancas.Add(habablanca32);
        habas_blancas.Add(habablanca33);
        habas_blancas.Add(habablanca34);
        habas_blancas.Add(habablanca35);
        habas_blancas.Add(habablanca36);
        habas_blancas.Add(habablanca37);
        habas_blancas.Add(habablanca38);
        habas_blancas.Add(habablanca39);
        habas_blancas.Add(habablanca40);
        habas_blancas.Add(habablanca41);
        habas_blancas.Add(habablanca42);
        habas_blancas.Add(habablanca43);
        habas_blancas.Add(habablanca44);
        habas_blancas.Add(habablanca45);
        habas_blancas.Add(habablanca46);
        habas_blancas.Add(habablanca47);
        habas_blancas.Add(habablanca48);
        habas_blancas.Add(habablanca49);
        habas_blancas.Add(habablanca50);
        habas_blancas.Add(habablanca51);
        habas_blancas.Add(habablanca52);
        habas_blancas.Add(habablanca53);
        habas_blancas.Add(habablanca54);
        habas_blancas.Add(habablanca55);
        habas_blancas.Add(habablanca56);
        habas_blancas.Add(habablanca57);
        habas_blancas.Add(habablanca58);
        habas_blancas.Add(habablanca59);
        habas_blancas.Add(habablanca60);
        habas_blancas.Add(habablanca61);
        habas_blancas.Add(habablanca62);
        habas_blancas.Add(habablanca63);
        habas_blancas.Add(habablanca64);
        habas_blancas.Add(habablanca65);
        habas_blancas.Add(habablanca66);
        habas_blancas.Add(habablanca67);
        habas_blancas.Add(habablanca68);
        habas_blancas.Add(habablanca69);
        habas_blancas.Add(habablanca70);
        habas_blancas.Add(habablanca71);
        habas_blancas.Add(habablanca72);
        habas_blancas.Add(habablanca73);
        habas_blancas.Add(habablanca74);
        habas_blancas.Add(habablanca75);
        habas_blancas.Add(habablanca76);
        habas_blancas.Add(habablanca77);
        habas_blancas.Add(habablanca78);
        habas_blancas.Add(habablanca79);
        habas_blancas.Add(habablanca80);
        habas_blancas.Add(habablanca81);
        habas_blancas.Add(habablanca82);
        habas_blancas.Add(habablanca83);
        habas_blancas.Add(habablanca84);
        habas_blancas.Add(habablanca85);
        habas_blancas.Add(habablanca86);
        habas_blancas.Add(habablanca87);
        habas_blancas.Add(habablanca88);
        habas_blancas.Add(habablanca89);
        habas_blancas.Add(habablanca90);
        habas_blancas.Add(habablanca91);
        habas_blancas.Add(habablanca92);
        habas_blancas.Add(habablanca93);
        habas_blancas.Add(habablanca94);
        habas_blancas.Add(habablanca95);
        habas_blancas.Add(habablanca96);
        habas_blancas.Add(habablanca97);
        habas_blancas.Add(habablanca98);
        habas_blancas.Add(habablanca99);
        habas_blancas.Add(habablanca100);

        // Black beans go in by the same numbering so that Simular can toggle both objects of a
        // slot with the single index var_haba.
        habas_negras.Add(hablanegra1);
        habas_negras.Add(hablanegra2);
        habas_negras.Add(hablanegra3);
        habas_negras.Add(hablanegra4);
        habas_negras.Add(hablanegra5);
        habas_negras.Add(hablanegra6);
        habas_negras.Add(hablanegra7);
        habas_negras.Add(hablanegra8);
        habas_negras.Add(hablanegra9);
        habas_negras.Add(hablanegra10);
        habas_negras.Add(hablanegra11);
        habas_negras.Add(hablanegra12);
        habas_negras.Add(hablanegra13);
        habas_negras.Add(hablanegra14);
        habas_negras.Add(hablanegra15);
        habas_negras.Add(hablanegra16);
        habas_negras.Add(hablanegra17);
        habas_negras.Add(hablanegra18);
        habas_negras.Add(hablanegra19);
        habas_negras.Add(hablanegra20);
        habas_negras.Add(hablanegra21);
        habas_negras.Add(hablanegra22);
        habas_negras.Add(hablanegra23);
        habas_negras.Add(hablanegra24);
        habas_negras.Add(hablanegra25);
        habas_negras.Add(hablanegra26);
        habas_negras.Add(hablanegra27);
        habas_negras.Add(hablanegra28);
        habas_negras.Add(hablanegra29);
        habas_negras.Add(hablanegra30);
        habas_negras.Add(hablanegra31);
        habas_negras.Add(hablanegra32);
        habas_negras.Add(hablanegra33);
        habas_negras.Add(hablanegra34);
        habas_negras.Add(hablanegra35);
        habas_negras.Add(hablanegra36);
        habas_negras.Add(hablanegra37);
        habas_negras.Add(hablanegra38);
        habas_negras.Add(hablanegra39);
        habas_negras.Add(hablanegra40);
        habas_negras.Add(hablanegra41);
        habas_negras.Add(hablanegra42);
        habas_negras.Add(hablanegra43);
        habas_negras.Add(hablanegra44);
        habas_negras.Add(hablanegra45);
        habas_negras.Add(hablanegra46);
        habas_negras.Add(hablanegra47);
        habas_negras.Add(hablanegra48);
        habas_negras.Add(hablanegra49);
        habas_negras.Add(hablanegra50);
        habas_negras.Add(hablanegra51);
        habas_negras.Add(hablanegra52);
        habas_negras.Add(hablanegra53);
        habas_negras.Add(hablanegra54);
        habas_negras.Add(hablanegra55);
        habas_negras.Add(hablanegra56);
        habas_negras.Add(hablanegra57);
        habas_negras.Add(hablanegra58);
        habas_negras.Add(hablanegra59);
        habas_negras.Add(hablanegra60);
        habas_negras.Add(hablanegra61);
        habas_negras.Add(hablanegra62);
        habas_negras.Add(hablanegra63);
        habas_negras.Add(hablanegra64);
        habas_negras.Add(hablanegra65);
        habas_negras.Add(hablanegra66);
        habas_negras.Add(hablanegra67);
        habas_negras.Add(hablanegra68);
        habas_negras.Add(hablanegra69);
        habas_negras.Add(hablanegra70);
        habas_negras.Add(hablanegra71);
        habas_negras.Add(hablanegra72);
        habas_negras.Add(hablanegra73);
        habas_negras.Add(hablanegra74);
        habas_negras.Add(hablanegra75);
        habas_negras.Add(hablanegra76);
        habas_negras.Add(hablanegra77);
        habas_negras.Add(hablanegra78);
        habas_negras.Add(hablanegra79);
        habas_negras.Add(hablanegra80);
        habas_negras.Add(hablanegra81);
        habas_negras.Add(hablanegra82);
        habas_negras.Add(hablanegra83);
        habas_negras.Add(hablanegra84);
        habas_negras.Add(hablanegra85);
        habas_negras.Add(hablanegra86);
        habas_negras.Add(hablanegra87);
        habas_negras.Add(hablanegra88);
        habas_negras.Add(hablanegra89);
        habas_negras.Add(hablanegra90);
        habas_negras.Add(hablanegra91);
        habas_negras.Add(hablanegra92);
        habas_negras.Add(hablanegra93);
        habas_negras.Add(hablanegra94);
        habas_negras.Add(hablanegra95);
        habas_negras.Add(hablanegra96);
        habas_negras.Add(hablanegra97);
        habas_negras.Add(hablanegra98);
        habas_negras.Add(hablanegra99);
        habas_negras.Add(hablanegra100);

        // Hide every slot before any throw, so only slots Simular has reached are visible. Slots
        // past the session's last bean, 96 to 99 with 8 or 12 beans, stay hidden. Each of the 200
        // bean fields must be assigned, since every one is dereferenced here.
        for (int i = 0; i < 100; i++)
        {
            habas_blancas[i].SetActive(false);
            habas_negras[i].SetActive(false);
        } 
        
        // Add order defines the row Tabular writes: blancas1 receives the first throw, blancas25
        // the twenty-fifth.
        tabla_blancas.Add(blancas1);
        tabla_blancas.Add(blancas2);
        tabla_blancas.Add(blancas3);
        tabla_blancas.Add(blancas4);
        tabla_blancas.Add(blancas5);
        tabla_blancas.Add(blancas6);
        tabla_blancas.Add(blancas7);
        tabla_blancas.Add(blancas8);
        tabla_blancas.Add(blancas9);
        tabla_blancas.Add(blancas10);
        tabla_blancas.Add(blancas11);
        tabla_blancas.Add(blancas12);
        tabla_blancas.Add(blancas13);
        tabla_blancas.Add(blancas14);
        tabla_blancas.Add(blancas15);
        tabla_blancas.Add(blancas16);
        tabla_blancas.Add(blancas17);
        tabla_blancas.Add(blancas18);
        tabla_blancas.Add(blancas19);
        tabla_blancas.Add(blancas20);
        tabla_blancas.Add(blancas21);
        tabla_blancas.Add(blancas22);
        tabla_blancas.Add(blancas23);
        tabla_blancas.Add(blancas24);
        tabla_blancas.Add(blancas25);


        // Same row order as tabla_blancas, so index k of both lists belongs to the same throw.
        tabla_negras.Add(negras1);
        tabla_negras.Add(negras2);
        tabla_negras.Add(negras3);
        tabla_negras.Add(negras4);
        tabla_negras.Add(negras5);
        tabla_negras.Add(negras6);
        tabla_negras.Add(negras7);
        tabla_negras.Add(negras8);
        tabla_negras.Add(negras9);
        tabla_negras.Add(negras10);
        tabla_negras.Add(negras11);
        tabla_negras.Add(negras12);
        tabla_negras.Add(negras13);
        tabla_negras.Add(negras14);
        tabla_negras.Add(negras15);
        tabla_negras.Add(negras16);
        tabla_negras.Add(negras17);
        tabla_negras.Add(negras18);
        tabla_negras.Add(negras19);
        tabla_negras.Add(negras20);
        tabla_negras.Add(negras21);
        tabla_negras.Add(negras22);
        tabla_negras.Add(negras23);
        tabla_negras.Add(negras24);
        tabla_negras.Add(negras25);

        // Points cells, again in row order, indexed by the same lanzamiento-1 as the count cells.
        tabla_puntajes.Add(puntaje1);
        tabla_puntajes.Add(puntaje2);
        tabla_puntajes.Add(puntaje3);
        tabla_puntajes.Add(puntaje4);
        tabla_puntajes.Add(puntaje5);
        tabla_puntajes.Add(puntaje6);
        tabla_puntajes.Add(puntaje7);
        tabla_puntajes.Add(puntaje8);
        tabla_puntajes.Add(puntaje9);
        tabla_puntajes.Add(puntaje10);
        tabla_puntajes.Add(puntaje11);
        tabla_puntajes.Add(puntaje12);
        tabla_puntajes.Add(puntaje13);
        tabla_puntajes.Add(puntaje14);
        tabla_puntajes.Add(puntaje15);
        tabla_puntajes.Add(puntaje16);
        tabla_puntajes.Add(puntaje17);
        tabla_puntajes.Add(puntaje18);
        tabla_puntajes.Add(puntaje19);
        tabla_puntajes.Add(puntaje20);
        tabla_puntajes.Add(puntaje21);
        tabla_puntajes.Add(puntaje22);
        tabla_puntajes.Add(puntaje23);
        tabla_puntajes.Add(puntaje24);
        tabla_puntajes.Add(puntaje25);

        // The int product is stored in a float, which makes the divisions in Tabular float
        // divisions; for 4 beans max is 100. If the count matched no case this is 0, but Tabular
        // is never reached then because Simular returns first.
        max = lanzamientos * total_habas;
    }
    /// <summary>
    /// Throws total_habas beans, shows each in the next free slot, then records the throw. It
    /// relies on Start having filled the lists and set total_habas, and does nothing once the
    /// session's lanzamientos throws are made.
    /// </summary>
    public void Simular()
    {
            // Once lanzamiento reaches lanzamientos, extra calls touch no slot and write no row.
            // This also keeps var_haba below 100 and the row index below 25.
            if (lanzamiento >= lanzamientos) return;
            // Only the per-throw counts are cleared; the session totals keep accumulating.
            n_b = 0;
            n_n = 0;
            // Runs total_habas times (i from 1 up to total_habas inclusive). i itself is not used,
            // because the slot comes from var_haba.
            for (int i = 1; i < total_habas + 1; i++)
            {
                // The int overload of Random.Range excludes its upper bound, so each bean is 0 or
                // 1 with equal chance.
                color = UnityEngine.Random.Range(0, 2);
                Debug.Log(color);
                if (color == 0)
                {
                    // Show white and hide black in the current slot, so the slot shows exactly one
                    // colour.
                    habas_blancas[var_haba].SetActive(true);
                    habas_negras[var_haba].SetActive(false);
                    n_habas_blancas++;
                    n_b++;
                }
                else if (color == 1)
                {
                    // Mirror of the white case: show black and hide white, counting the bean in
                    // both the session and per-throw black totals.
                    habas_blancas[var_haba].SetActive(false);
                    habas_negras[var_haba].SetActive(true);
                    n_habas_negras++;
                    n_n++;
                }
                // Advance for every bean, whatever its colour, so no later bean or throw reuses a
                // slot.
                var_haba++;
            }   
            // Increment before Tabular so it sees the 1-based throw number and writes row
            // lanzamiento-1.
            lanzamiento++;
            Tabular();
    }    

    /// <summary>
    /// Records the throw Simular just made: writes the per-throw counts into row lanzamiento-1,
    /// scores the throw, then refreshes the totals and bars. It must run after Simular has
    /// incremented lanzamiento, since row lanzamiento-1 would otherwise be out of range.
    /// </summary>
    public void Tabular()
    {
        tabla_blancas[lanzamiento-1].text = n_b.ToString();
        tabla_negras[lanzamiento-1].text = n_n.ToString();
        // An even split scores 1, all beans of one colour score 2, and anything else scores 0.
        // With 4 beans, 2 white and 2 black score 1, 4 white score 2, and 3 and 1 score 0. The
        // even-split test runs first, but with total_habas above 0 both cases cannot hold at once.
        if (n_b == n_n)
        {
            puntos = 1;
        }
        else if (n_n == total_habas || n_b == total_habas)
        {
            puntos = 2;
        }
        else
        {
            puntos = 0;
        }
        // Running sum of points over all throws so far; it is never reset.
        total_puntaje += puntos;
        // Writes the points into the same row as the counts.
        tabla_puntajes[lanzamiento-1].text = puntos.ToString();

        // Session totals, unlike the per-throw values written to the row above.
        total_blancas.text = n_habas_blancas.ToString();
        total_negras.text = n_habas_negras.ToString();
        total_puntos.text = total_puntaje.ToString();

        // An int divided by a float gives a fractional fill. With 4 beans, 30 whites so far give
        // 30 / 100 = 0.3. Both bars share max, so their fills sum to the share of the session's
        // beans thrown so far.
        B_Blancas.fillAmount = n_habas_blancas / max;
        B_Negras.fillAmount = n_habas_negras / max;
    }
    
}
