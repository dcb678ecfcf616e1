/*
 * Checks steering with keys and wheel buttons, the automatic tour along the hooks, the end walls
 * and dragging the pin, all with no data server. Results are read from the positions and angles
 * that the show lines print, to two decimals.
 */
using System.Collections.Generic;
using Xunit;

public class NavegacionTests
{
	[Fact]
	public void ElTecladoMueveYGiraElBarco()
	{
		List<string> b = Partida.Jugar(null, "key GirarIzquierda 0.5", "key Avanzar 1", "key Retroceder 0.5", "show Tramo02/BarcoRia4D");
		// At the default speeds of 10 and 20, GirarIzquierda 0.5 turns the boat to 350. The moves
		// net 10 − 5 = 5 units along that heading: 5 cos 10° = 4.92 on x and 5 sin 10° = 0.87 on
		// z.
		Assert.Contains("BarcoRia4D position (-4.92, 0.00, -0.87) euler (270.00, 350.00, 0.00)", b[3]);
	}

	[Fact]
	public void ElTimonMueveElBarcoMientrasElRatonEstaEncima()
	{
		List<string> b = Partida.Jugar(null, "enter BotonAdelante", "show BotonAdelante", "frames 48", "exit BotonAdelante", "frames 10", "enter BotonDerecha", "frames 49", "exit BotonDerecha", "show BarcoRia4D");
		Assert.Contains("texture BotonAdelanteHover", b[1]);
		// The ten frames after leaving BotonAdelante add nothing, so the boat stops at exactly -10
		// with its turn at 20.
		Assert.Contains("BarcoRia4D position (-10.00, 0.00, 0.00) euler (270.00, 20.00, 0.00)", b[8]);
	}

	[Fact]
	public void ElPaseoAutomaticoSigueLosGanchosHastaVolverAlModoManual()
	{
		List<string> b = Partida.Jugar(null, "key GirarDerecha 1", "click OffAuto", "frames 49", "show Tramo02/GanchoEnfocar", "show OnAuto",
			"show OffManual", "show BarcoRia4D", "show Dummy", "click OffManual", "show BarcoRia4D", "frames 10", "show BarcoRia4D",
			"show CamaraBarco", "show Gancho", "show OffAuto", "show OnManual");
		Assert.Contains("Animation on playing Tramo0202", b[3]);
		Assert.Contains("GUITexture on", b[4]);
		Assert.Contains("GUITexture on", b[5]);
		// 53 and 54 frames at 1.5: 1 - 0.97^53 of the way to Gancho (-20, heading 0 from 20), 1 - 0.97^54 to GanchoEnfocar (-30).
		Assert.Contains("BarcoRia4D position (-16.02, 0.00, 0.00) euler (270.00, 3.98, 0.00)", b[6]);
		Assert.Contains("Dummy position (-26.14, 0.00, 0.00)", b[7]);
		// After OffManual the boat holds -16.25 and heading 3.75 through ten more frames. For the
		// camera, 3.75 − 90 wraps to 273.75.
		Assert.Contains("BarcoRia4D position (-16.25, 0.00, 0.00) euler (270.00, 3.75, 0.00)", b[9]);
		Assert.Contains("BarcoRia4D position (-16.25, 0.00, 0.00) euler (270.00, 3.75, 0.00)", b[11]);
		// Manual mode turns the camera to the boat's heading less 90.
		Assert.Contains("euler (0.00, 273.75, 0.00)", b[12]);
		Assert.DoesNotContain("playing Tramo02", b[13]);
		Assert.Contains("GUITexture on", b[14]);
		Assert.Contains("GUITexture on", b[15]);
	}

	[Fact]
	public void DuranteElPaseoNoSeGobiernaElBarco()
	{
		List<string> b = Partida.Jugar(null, "click OffAuto", "key GirarDerecha 1", "enter BotonIzquierda", "frames 10", "show BarcoRia4D");
		// While the tour runs, neither the key nor hovering BotonIzquierda turns the boat.
		Assert.Contains("euler (270.00, 0.00, 0.00)", b[4]);
	}

	[Fact]
	public void LasParedesAvisanDelFinalDelTrayecto()
	{
		List<string> b = Partida.Jugar(null, "collide BarcoRia4D ParedInicial", "show BarcoRia4D", "part BarcoRia4D ParedInicial", "collide BarcoRia4D ParedFinal");
		Assert.Contains("guitext Atención!! Ha llegado al inicio del trayecto", b[0]);
		// Hitting a wall also zeroes the boat's Rigidbody inertia tensor, and parting from it
		// clears the warning.
		Assert.Contains("Rigidbody inertiaTensor (0.00, 0.00, 0.00)", b[1]);
		Assert.DoesNotContain("guitext", b[2]);
		Assert.Contains("guitext Atención!! Ha llegado al final del trayecto", b[3]);
	}

	[Fact]
	public void ArrastrarLaChinchetaLaMuevePorLoArrastrado()
	{
		// The drag's offsets are taken from the middle of the screen, (512, 384).
		List<string> b = Partida.Jugar(null, "drag Chincheta 517 391", "show Chincheta");
		// From (0, 3, -10), where the pin stands in the server tests, the drag's offsets of 5 and
		// 7 give (5, 10, -10).
		Assert.Contains("Chincheta position (5.00, 10.00, -10.00)", b[1]);
	}
}
