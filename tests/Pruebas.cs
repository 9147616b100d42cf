/*
 * Plays the game end to end through Ejemplo.Main: Jugar feeds commands as standard input and cuts
 * the captured output into the screens printed after each command. The facts then read objects off
 * those screens by name with Lineas, Valor and Muestra, and Puntos recomputes a throw's score for
 * comparison. Inicio.nivel carries over from one Jugar call to the next.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using ZalvoLor.Assets.LeaderboardManager;

// The scripts keep state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Pruebas
{
    /// <summary>
    /// Runs the start with the commands typed one a line, and returns each screen it printed.
    /// </summary>
    static string[] Jugar(params string[] comandos)
    {
        // The console streams are swapped for the run and put back in finally, so a failing game
        // does not leave later tests reading and writing this one's strings.
        TextReader entrada = Console.In;
        TextWriter salida = Console.Out;
        var texto = new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", comandos)));
        Console.SetOut(texto);
        try
        {
            Ejemplo.Main();
        }
        finally
        {
            Console.SetIn(entrada);
            Console.SetOut(salida);
        }
        // Output begins with a header, so the piece before it is empty and skipped; screen 0 is
        // printed before any command, and screen k follows the k-th command.
        return texto.ToString().Split("== ").Skip(1).ToArray();
    }

    // The lines of a screen, without their indent.
    static string[] Lineas(string pantalla) => pantalla.Split('\n').Select(l => l.Trim()).ToArray();

    /// <summary>
    /// Matching "name:" keeps blancas1 from taking the line of blancas10, and a line with an empty
    /// value trims to "".
    /// </summary>
    static string Valor(string pantalla, string nombre) => Lineas(pantalla).First(l => l.StartsWith(nombre + ":")).Substring(nombre.Length + 1).Trim();

    /// <summary>
    /// An exact match is needed for a line with no value, so "lanzamiento" never matches
    /// "b_lanzamiento".
    /// </summary>
    static bool Muestra(string pantalla, string nombre) => Lineas(pantalla).Any(l => l == nombre || l.StartsWith(nombre + ":"));

    /// <summary>
    /// With four beans, 2 and 2 score 1, 4 and 0 score 2, and 3 and 1 score 0; zero and zero count
    /// as even because equality is tested first.
    /// </summary>
    static int Puntos(int blancas, int negras) => blancas == negras ? 1 : blancas == 0 || negras == 0 ? 2 : 0;

    [Fact]
    public void ElModoSeEligePorSuEtiquetaYAbreElJuego()
    {
        string[] p = Jugar("Nivel=Solo Juego", "Jugar");
        Assert.StartsWith("juego", p.Last());
        Assert.Equal(2, Inicio.nivel);

        // A label that matches no mode keeps the previous one.
        Jugar("Nivel=Otro", "Jugar");
        // Inicio.nivel is static, so the value from the first run is still there when this run
        // starts.
        Assert.Equal(2, Inicio.nivel);
    }

    [Fact]
    public void LaCantidadDeHabasDimensionaGraficosYTabla()
    {
        // p[^2] is the screen after Lanzamiento and p[^1] the one after Simulacion; rows up to 8
        // sit directly under the simulator, while tabla9 groups row 9.
        string[] p = Jugar("Doce", "Nivel=Simulador Tendencia", "Jugar", "Lanzamiento", "Simulacion");
        Assert.True(Muestra(p[^2], "unohabas"));
        Assert.False(Muestra(p[^2], "ochohabas"));
        Assert.True(Muestra(p[^1], "blancas8"));
        Assert.False(Muestra(p[^1], "tabla9"));
    }

    [Fact]
    public void InfoAbreYCierraLaInformacion()
    {
        string[] p = Jugar("Info", "Info");
        Assert.True(Muestra(p[1], "informacion"));
        Assert.False(Muestra(p[1], "botones_inicio"));
        Assert.Equal("Inicio Juego", Valor(p[1], "info_inicio"));
        Assert.True(Muestra(p[2], "botones_inicio"));
        Assert.False(Muestra(p[2], "informacion"));
        Assert.Equal("Información", Valor(p[2], "info_inicio"));
    }

    [Fact]
    public void SalirTerminaElPrograma()
    {
        string[] p = Jugar("Salir", "Jugar");
        // Main clears cerrada at its start, so true here means the Salir click reached
        // Application.Quit; the Jugar after it is never read, so every screen is Inicio.
        Assert.True(Application.cerrada);
        Assert.All(p, s => Assert.StartsWith("Inicio", s));
    }

    [Theory]
    [InlineData("Tabla de Frecuencias", "b_actividad b_lanzamiento b_mesa")]
    [InlineData("Simulador Tendencia", "b_simulacion b_tendencia b_mesa")]
    [InlineData("Solo Juego", "")]
    public void CadaModoMuestraSusBotones(string nivel, string botones)
    {
        string[] p = Jugar("Nivel=" + nivel, "Jugar");
        string[] todos = { "b_simulacion", "b_actividad", "b_lanzamiento", "b_tendencia", "b_mesa", "lanzamiento", "tendencia", "simulacion", "actividad" };
        Assert.Equal(botones, string.Join(" ", todos.Where(b => Muestra(p.Last(), b))));
    }

    [Fact]
    public void ElModoCeroReabreSuPanelYMesaLoCierra()
    {
        // Screen 3 follows Lanzamiento, 4 the first Repetir, 6 the second Repetir, 8 the Repetir
        // after Mesa, and 9 Atras.
        string[] p = Jugar("Nivel=Tabla de Frecuencias", "Jugar", "Lanzamiento", "Repetir", "Simulacion", "Repetir", "Mesa", "Repetir", "Atras");
        Assert.True(Muestra(p[3], "lanzamiento"));
        Assert.True(Muestra(p[4], "lanzamiento"));
        Assert.True(Muestra(p[6], "actividad"));
        Assert.False(Muestra(p[6], "lanzamiento"));
        Assert.False(Muestra(p[8], "actividad"));
        Assert.StartsWith("Inicio", p[9]);

        // Mode 1 forgets the panel that mode 0 remembered.
        p = Jugar("Nivel=Tabla de Frecuencias", "Jugar", "Simulacion", "Atras", "Nivel=Simulador Tendencia", "Jugar");
        Assert.False(Muestra(p.Last(), "actividad"));
    }

    [Fact]
    public void ElLanzamientoCuentaYPuntuaLasHabasDelCanasto()
    {
        // Four throws, so that swapped counters show even if some throws split evenly.
        string[] p = Jugar("Ocho", "Nivel=Solo Juego", "Jugar", "Revolver", "Lanzar", "Repetir", "Lanzar", "Repetir", "Lanzar", "Repetir", "Lanzar", "Repetir");
        // Screens 5, 7, 9 and 11 follow the four Lanzar commands; the Repetir screens in between
        // are skipped.
        foreach (string lanzado in new[] { p[5], p[7], p[9], p[11] })
        {
            // Mostrar tags each child of the basket with the side that lies up, so these counts
            // give the throw's colours.
            int negras = Lineas(lanzado).Count(l => l.StartsWith("h_") && l.EndsWith(": negra"));
            int blancas = Lineas(lanzado).Count(l => l.StartsWith("h_") && l.EndsWith(": blanca"));
            Assert.Equal(8, negras + blancas);
            Assert.Equal(negras.ToString(), Valor(lanzado, "N_negras"));
            Assert.Equal(blancas.ToString(), Valor(lanzado, "N_blancas"));
            Assert.Equal(Puntos(blancas, negras).ToString(), Valor(lanzado, "N_puntos"));
        }
        Assert.DoesNotContain(Lineas(p[^1]), l => l.StartsWith("h_"));
    }

    [Fact]
    public void GraficarMuestraCadaVezElSiguienteDeCuatroGraficos()
    {
        string[] p = Jugar("Ocho", "Nivel=Simulador Tendencia", "Jugar", "Lanzamiento", "Graficar", "Graficar", "Graficar", "Graficar", "Graficar");
        // Skip(5) leaves the five Graficar screens; group names such as ochohabas do not begin
        // with habas, so only chart lines are kept.
        string[] vistos = p.Skip(5).Select(s => string.Join(" ", Lineas(s).Where(l => l.StartsWith("habas")))).ToArray();
        Assert.Equal(new[] { "habas8_1", "habas8_2", "habas8_3", "habas8_4", "habas8_1" }, vistos);
    }

    [Fact]
    public void SimularLlenaFilasTotalesYBarras()
    {
        string[] p = Jugar("Cuatro", "Nivel=Simulador Tendencia", "Jugar", "Simulacion", "Simular", "Simular", "Simular");
        string s = p.Last();
        int blancas = 0, negras = 0, puntos = 0;
        for (int n = 1; n <= 3; n++)
        {
            int b = int.Parse(Valor(s, "blancas" + n)), ng = int.Parse(Valor(s, "negras" + n));
            Assert.Equal(4, b + ng);
            Assert.Equal(Puntos(b, ng).ToString(), Valor(s, "puntaje" + n));
            blancas += b;
            negras += ng;
            puntos += Puntos(b, ng);
        }
        Assert.Equal("", Valor(s, "blancas4"));
        Assert.Equal(12, Lineas(s).Count(l => l.StartsWith("hab")));
        Assert.Equal(blancas.ToString(), Valor(s, "total_blancas"));
        Assert.Equal(negras.ToString(), Valor(s, "total_negras"));
        Assert.Equal(puntos.ToString(), Valor(s, "total_puntos"));
        // The expected fill is the total divided by 100 in float; for example, 7 whites read
        // "relleno 0.07".
        Assert.Equal("relleno " + (blancas / 100f), Valor(s, "B_Blancas"));
        Assert.Equal("relleno " + (negras / 100f), Valor(s, "B_Negras"));
    }

    [Fact]
    public void LaTablaDeFrecuenciasSumaGuardaYNoCambiaConUnaCeldaMala()
    {
        // Screen 8 follows CalcularB, 9 CalcularN, 11 CalcularB with cell 2 emptied, and 14 the
        // Repetir after Guardar.
        string[] p = Jugar("Ocho", "Nivel=Tabla de Frecuencias", "Jugar", "Simulacion", "ingresoBlancas1=3", "ingresoBlancas2=5", "ingresoNegras1=2",
            "CalcularB", "CalcularN", "ingresoBlancas2=", "CalcularB", "ingresoBlancas2=5", "Guardar", "Repetir");
        Assert.Equal("8", Valor(p[8], "ingresoBlancasT"));
        // Cells 3 and 5 sum to 8, and a fill of 0.1 is 8/80; the 2 blacks give 0.025, also 2/80.
        Assert.Equal("relleno 0.1", Valor(p[8], "BarraBlancas"));
        Assert.False(Muestra(p[8], "BarraN"));
        Assert.Equal("2", Valor(p[9], "ingresoNegrasT"));
        Assert.Equal("relleno 0.025", Valor(p[9], "BarraNegras"));
        // With cell 2 empty, the sum keeps its earlier 8.
        Assert.Equal("8", Valor(p[11], "ingresoBlancasT"));
        Assert.Equal("3", Valor(p[14], "ingresoBlancas1"));
        Assert.Equal("5", Valor(p[14], "ingresoBlancas2"));
    }

    [Fact]
    public void ElLeaderboardListaDeMenorAMayorPuntaje()
    {
        var store = new LeaderboardStore();
        store.leaderboardData.Add(new LeaderboardData("Ana", 30));
        store.leaderboardData.Add(new LeaderboardData("Beto", 10));
        store.leaderboardData.Add(new LeaderboardData("Cata", 30));
        store.leaderboardData.Add(new LeaderboardData("Dani", 20));
        // The lowest score comes first, and Ana and Cata, tied at 30, keep the order they were
        // added in.
        Assert.Equal(new[] { "Beto", "Dani", "Ana", "Cata" }, store.SortedLBD.Select(d => d.playerName));
    }
}
