/*
 * Drives the menu buttons through Partida.Jugar with no data server, so only the scene itself
 * answers. Each typed line gets its own printed block, so b[i] is what the i-th line produced. The
 * checks cover hover texts, the windows each button opens and closes, and the configuration
 * sliders with their limits, discarding and reset.
 */
using System.Collections.Generic;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PasarPorUnBotonDelMenuLoDesplazaYMuestraSuAyuda()
	{
		// While BotonConfi is hovered, BotonSivina sits off the origin (x from 0.01). On leaving
		// it, BotonSivina is back at (0, 0, 0).
		List<string> b = Partida.Jugar(null, "enter BotonConfi", "show BotonSivina", "click BotonConfi", "exit BotonConfi", "show BotonSivina");
		Assert.Contains("guitext Configuración de parámetros", b[0]);
		Assert.Contains("BotonSivina position (0.01", b[1]);
		Assert.Contains("window Parámetros de configuración", b[2]);
		Assert.DoesNotContain("guitext", b[3]);
		Assert.Contains("BotonSivina position (0.00, 0.00, 0.00)", b[4]);
	}

	[Fact]
	public void LaInformacionDelProyectoMuestraElPanelYSuBotonCerrar()
	{
		List<string> b = Partida.Jugar(null, "click BotonSivina", "show FondoDatos", "show BotonCerrar", "enter BotonCerrar", "show BotonCerrar",
			"click BotonCerrar", "show FondoDatos", "show BotonCerrar", "button Cerrar");
		Assert.Contains("window Proyecto SivinaRia4D+1\ntextarea La aventura marítima", b[0]);
		Assert.Contains("GUITexture on", b[1]);
		Assert.Contains("GUITexture on", b[2]);
		// b[4] follows enter BotonCerrar, so 50 by 40 is the hovered size. b[8] shows that a
		// Cerrar button pressed after the panel has closed prints no window.
		Assert.Contains("width:50.00, height:40.00", b[4]);
		Assert.Contains("GUITexture off", b[6]);
		Assert.Contains("GUITexture off", b[7]);
		Assert.DoesNotContain("window", b[8]);
	}

	[Fact]
	public void LaAyudaMuestraSusTextosEImagenesHastaCerrarla()
	{
		List<string> b = Partida.Jugar(null, "click BotonInfo", "show InfoManual", "button Cerrar", "show InfoManual", "click BotonInfo", "click BotonInfo", "show InfoTimon");
		Assert.Contains("window Información sobre el control de la aplicación", b[0]);
		// Splitting on the label prefix gives one piece more than there are labels, so the minus
		// one leaves a count of eight.
		Assert.Equal(8, b[0].Split("\nlabel ").Length - 1);
		Assert.Contains("GUITexture on", b[1]);
		Assert.Contains("GUITexture off", b[3]);
		Assert.Contains("GUITexture off", b[6]);
	}

	[Fact]
	public void LaConfiguracionAceptadaCambiaLasVelocidadesYSeRestablece()
	{
		// Plus on slider 1 takes 10 to 11 and minus on slider 2 takes 20 to 19, while slide sets
		// slider 3 to 3.
		List<string> b = Partida.Jugar(null, "click BotonConfi", "button + 1", "button - 2", "slide 3 3", "button Aceptar cambios",
			"key Avanzar 1", "key GirarDerecha 1", "show BarcoRia4D", "click OffAuto", "show BarcoRia4D", "show Dummy",
			"click BotonConfi", "button Restablecer configuración", "click BotonConfi");
		Assert.Contains("slider 11\n", b[1]);
		Assert.Contains("slider 19\n", b[2]);
		Assert.DoesNotContain("window", b[4]);
		// After Aceptar, one second of Avanzar moves the boat 11 and one of GirarDerecha turns it
		// 19. Heading for Gancho at -20 gives -11 + 0.06 × -9 = -11.54.
		Assert.Contains("position (-11.00, 0.00, 0.00) euler (270.00, 19.00, 0.00)", b[7]);
		// One frame of the tour at 3: each follows its hook by 3 x 0.02 of the way.
		Assert.Contains("position (-11.54, 0.00, 0.00)", b[9]);
		Assert.Contains("position (-12.33, 0.00, 0.00)", b[10]);
		// Restablecer brings the sliders back to 10, 20 and 1.5, as the reopened window shows.
		Assert.Contains("slider 10\nlabel 10\nbutton +\nlabel VELOCIDAD DE ROTACIÓN\nbutton -\nslider 20\n", b[13]);
		Assert.Contains("slider 1.5\n", b[13]);
	}

	[Fact]
	public void LosBotonesDeLaConfiguracionSeParanEnSusLimites()
	{
		// Each slider is set to one end and then pushed past it, and the values stay at 0, 40 and
		// 4.
		List<string> b = Partida.Jugar(null, "click BotonConfi", "slide 1 0", "button - 1", "slide 2 40", "button + 2", "slide 3 4", "button + 3");
		Assert.Contains("slider 0\nlabel 0\n", b[2]);
		Assert.Contains("slider 40\nlabel 40\n", b[4]);
		Assert.Contains("slider 4\nlabel 4\n", b[6]);
	}

	[Fact]
	public void UnCambioNoAceptadoSeDescartaAlVolverAAbrir()
	{
		// Clicking BotonConfi again closes the window without Aceptar, so the reopened slider
		// shows 10.
		List<string> b = Partida.Jugar(null, "click BotonConfi", "button + 1", "click BotonConfi", "click BotonConfi");
		Assert.Contains("slider 11\n", b[1]);
		Assert.Contains("slider 10\n", b[3]);
	}

	[Fact]
	public void CadaLogoMuestraSuDireccion()
	{
		List<string> b = Partida.Jugar(null, "enter BotonLogoBrinoRex", "enter BotonLogoMinisterio", "enter BotonLogoQuatevia", "exit BotonLogoQuatevia");
		Assert.Contains("guitext http://brinorex.example/", b[0]);
		Assert.Contains("guitext http://www.mityc.es/", b[1]);
		Assert.Contains("guitext http://www.quatevia.example/", b[2]);
		Assert.DoesNotContain("guitext", b[3]);
	}
}
