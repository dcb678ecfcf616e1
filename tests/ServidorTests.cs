/*
 * Runs the scene against the data server. Each test gets a fresh copy of the data folder through
 * ServidorDatos, so a point saved in one test never appears in another, and puntos.txt can be read
 * back afterwards. The checks cover the paged list, administrator login and logout, adding a point
 * at the pin's position, the category filter, and a point's card with its photo, including a
 * missing photo and a server that is gone.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

public class ServidorTests
{
	/// <summary>
	/// These four login lines open the admin window, fill fields 1 and 2 and press Entrar, so a
	/// test's own lines start at b[4].
	/// </summary>
	static readonly string[] entrar = { "click BotonPI", "type 1 admin", "type 2 ria2012", "button Entrar" };

	static string[] Lineas(string[] primero, params string[] despues)
	{
		List<string> lineas = new List<string>(primero);
		lineas.AddRange(despues);
		return lineas.ToArray();
	}

	[Fact]
	public void ElListadoMuestraDiezPuntosPorPagina()
	{
		using (ServidorDatos s = new ServidorDatos())
		{
			List<string> b = Partida.Jugar(s, "click BotonDatos", "button >", "button Cerrar");
			Assert.Contains("window Proyecto SivinaRia4D+1", b[0]);
			// The data holds 13 points, and ten a page gives 2 pages, so page 1 ends at point 10.
			Assert.Contains("label Número de páginas: 2\nbutton <\nlabel 1\nbutton >\n", b[0]);
			Assert.Contains("button 10\nlabel Cementerio de los ingleses\nlabel General\nlabel Tramo 04\nlabel Izquierda\nlabel 1", b[0]);
			Assert.DoesNotContain("button 11", b[0]);
			// The last page holds the 3 points left.
			Assert.Contains("button <\nlabel 2\nbutton >\nbutton 11\n", b[1]);
			Assert.Contains("button 13\nlabel Madera de importación", b[1]);
			Assert.DoesNotContain("button 10\n", b[1]);
			Assert.DoesNotContain("window", b[2]);
		}
	}

	[Fact]
	public void ElListadoNoPasaDeLaPrimeraNiDeLaUltimaPagina()
	{
		using (ServidorDatos s = new ServidorDatos())
		{
			List<string> b = Partida.Jugar(s, "click BotonDatos", "button <", "button >", "button >");
			// Pressing < on page 1, or a second > on page 2, leaves the page as it was.
			Assert.Contains("button <\nlabel 1\nbutton >\nbutton 1\n", b[1]);
			Assert.Contains("button <\nlabel 2\nbutton >\nbutton 11\n", b[3]);
		}
	}

	[Fact]
	public void UnAdministradorEntraYCierraSesion()
	{
		using (ServidorDatos s = new ServidorDatos())
		{
			List<string> b = Partida.Jugar(s, Lineas(entrar, "button Cerrar Sesion", "click BotonPI"));
			Assert.Contains("window Acceso para administradores de SivinaRia4D+1", b[0]);
			Assert.Contains("field *******", b[2]);
			Assert.Contains("window Añadir nuevos puntos de acceso", b[3]);
			Assert.DoesNotContain("window", b[4]);
			Assert.Contains("window Acceso para administradores", b[5]);
		}
	}

	[Fact]
	public void UnaClaveMalaOUnUsuarioNoAdministradorNoEntran()
	{
		using (ServidorDatos s = new ServidorDatos())
		{
			List<string> b = Partida.Jugar(s, "click BotonPI", "type 1 admin", "type 2 mala", "button Entrar",
				"type 1 visitante", "type 2 visita", "button Entrar", "click BotonPI");
			Assert.Contains("log Datos incorrectos. Intentelo de nuevo", b[3]);
			Assert.Contains("window Acceso para administradores", b[3]);
			// Entrar with a user that is not an administrator closes the window without opening
			// the admin one or a session.
			Assert.DoesNotContain("window", b[6]);
			Assert.DoesNotContain("Cerrar Sesion", b[6]);
			Assert.Contains("window Acceso para administradores", b[7]);
		}
	}

	[Fact]
	public void UnNuevoPuntoSeGuardaConLaPosicionDeLaChincheta()
	{
		using (ServidorDatos s = new ServidorDatos())
		{
			List<string> b = Partida.Jugar(s, Lineas(entrar, "button Geolocalizar el punto de interés", "show Chincheta",
				"button Geolocalización terminada! Introducir datos", "type 1 Cargadero de mineral", "type 2 Tramo 06",
				"toggle Buque", "toggle Izquierda", "toggle 1921 a 1940", "toggle Lamiako", "toggle Sestao",
				"type 3 Cargadero del ferrocarril minero", "type 4 cargadero.png", "button Guardar", "show Chincheta",
				"click BotonDatos", "button >", "click BotonPI"));
			// Here b[5] is the pin after Geolocalizar, b[6] is the data window, b[16] is Guardar,
			// b[17] is the pin hidden again, and b[19] is page 2 of the list.
			Assert.Contains("Chincheta position (0.00, 3.00, -10.00)", b[5]);
			Assert.Contains("Renderer on", b[5]);
			Assert.Contains("window Datos del nuevo punto de interés", b[6]);
			Assert.DoesNotContain("window", b[16]);
			Assert.Contains("Renderer off", b[17]);
			Assert.Contains("button 14\nlabel Cargadero de mineral\nlabel Buque\nlabel Tramo 06\nlabel Izquierda\nlabel 3", b[19]);
			Assert.Contains("window Añadir nuevos puntos de acceso", b[20]);
			// The server gives the new point id 13 + 1 = 14 and writes its fields tab-separated.
			// The pin's (0, 3, -10) is stored as 0,3,-10, Izquierda as 2, the 1921 to 1940 decade
			// as 3, and the two places as 8,11.
			Assert.EndsWith("14\tCargadero de mineral\tBuque\t0,3,-10\tTramo 06\t2\t3\tCargadero del ferrocarril minero\tcargadero.png\t8,11\n",
				File.ReadAllText(Path.Combine(s.carpeta, "puntos.txt")));
		}
	}

	[Fact]
	public void CancelarEnCualquierPasoTerminaElNuevoPunto()
	{
		using (ServidorDatos s = new ServidorDatos())
		{
			List<string> b = Partida.Jugar(s, Lineas(entrar, "button Geolocalizar el punto de interés", "button Cancelar", "show Chincheta",
				"click BotonPI", "button Geolocalizar el punto de interés", "button Geolocalización terminada! Introducir datos",
				"button Cancelar", "show Chincheta", "click BotonPI"));
			// Cancel after either step hides the pin and keeps the session open. The file still
			// has 13 lines, so nothing was written.
			Assert.Contains("Renderer off", b[6]);
			Assert.Contains("window Añadir nuevos puntos de acceso", b[7]);
			Assert.DoesNotContain("window", b[10]);
			Assert.Contains("Renderer off", b[11]);
			Assert.Contains("window Añadir nuevos puntos de acceso", b[12]);
			Assert.Equal(13, File.ReadAllLines(Path.Combine(s.carpeta, "puntos.txt")).Length);
		}
	}

	[Fact]
	public void AbrirLaAdministracionDetieneElPaseo()
	{
		using (ServidorDatos s = new ServidorDatos())
		{
			List<string> b = Partida.Jugar(s, Lineas(new string[] { "click OffAuto" }, Lineas(entrar, "show Gancho", "show OnManual",
				"key GirarDerecha 1", "show BarcoRia4D")));
			// Logging in during the tour stops the animation and sets manual mode. After that, one
			// second of GirarDerecha turns the boat the full 20.
			Assert.DoesNotContain("playing Tramo02", b[5]);
			Assert.Contains("GUITexture on", b[6]);
			Assert.Contains("euler (270.00, 20.00, 0.00)", b[8]);
		}
	}

	[Fact]
	public void ElFiltroMuestraSoloLasCategoriasMarcadas()
	{
		using (ServidorDatos s = new ServidorDatos())
		{
			List<string> b = Partida.Jugar(s, "click BotonFiltrado", "toggle Buque", "toggle Puerto", "toggle Vista general o área",
				"button Realizar el filtrado", "show 4", "show Mercancia_4", "show 2", "show Buque_2", "show Grua_3", "show General_1",
				"click BotonFiltrado", "button Restaurar filtros", "show 4", "show Mercancia_4");
			Assert.Contains("toggle [x] Vista general o área\ntoggle [ ] Mercancia", b[3]);
			Assert.DoesNotContain("window", b[4]);
			// Point 4 and Mercancia_4 are hidden, while 2, Buque_2, Grua_3 and General_1 stay
			// shown. Restaurar filtros shows point 4 again without filtering anew.
			Assert.Contains("Renderer off", b[5]);
			Assert.Contains("Renderer off", b[6]);
			for (int i = 7; i <= 10; i++) Assert.Contains("Renderer on", b[i]);
			Assert.Contains("Renderer on", b[13]);
			Assert.Contains("Renderer on", b[14]);
		}
	}

	[Fact]
	public void FiltrarSinCategoriasNoCierraLaVentana()
	{
		using (ServidorDatos s = new ServidorDatos())
		{
			List<string> b = Partida.Jugar(s, "click BotonFiltrado", "button Realizar el filtrado", "show 1");
			// With nothing ticked, the log says so, the window stays open and point 1 keeps
			// showing.
			Assert.Contains("log No ha seleccionado ningun filtro", b[1]);
			Assert.Contains("window Filtrado de puntos de interés", b[1]);
			Assert.Contains("Renderer on", b[2]);
		}
	}

	[Fact]
	public void LaFichaDeUnPuntoMuestraSusDatosYSuFoto()
	{
		using (ServidorDatos s = new ServidorDatos())
		{
			List<string> b = Partida.Jugar(s, "click 1", "frames 1", "show FondoFotos", "button Cerrar", "show FondoFotos");
			Assert.Contains("window Información sobre el punto de interés seleccionado\nlabel Identificativo:\nlabel 1\nlabel Título:\n"
				+ "label Vista general de Zorrotzaurre\nlabel Sección:\nlabel Tramo 02\n", b[0]);
			Assert.Contains("toggle [x] General", b[0]);
			Assert.Contains("toggle [x] Ámbas", b[0]);
			Assert.Contains("toggle [x] 1961 a 1980", b[0]);
			// Place code 6: Zorrotzaurre, and not Canal de Deusto (5) or Deusto (7).
			Assert.Contains("toggle [ ] Canal de Deusto\ntoggle [x] Zorrotzaurre\ntoggle [ ] Deusto\n", b[0]);
			Assert.Contains("label Vista de la península de Zorrotzaurre", b[0]);
			// The photo appears one frame after the click, with its texture named after the file
			// in the request's URL path.
			Assert.Contains("GUITexture on texture zorrotzaurre.png", b[2]);
			Assert.DoesNotContain("window", b[3]);
			Assert.Contains("GUITexture off", b[4]);
		}
	}

	[Fact]
	public void UnSegundoClicQueFallaDejaLaFichaComoEstaba()
	{
		// There is no using here because the server must stop while the scene keeps running, so
		// Dispose is called by hand once the first card is up.
		ServidorDatos s = new ServidorDatos();
		Process escena = Partida.Lanzar("Escena.dll", "servidor=http://127.0.0.1:" + s.puerto);
		escena.StandardInput.WriteLine("click 1");
		escena.StandardInput.WriteLine("show FondoFotos");
		// Reading up to the FondoFotos line waits for the first card and consumes that output.
		// This leaves the second click's echo as the first match for the split below.
		while (!escena.StandardOutput.ReadLine().StartsWith("FondoFotos position")) { }
		s.Dispose();
		escena.StandardInput.WriteLine("click 1");
		escena.StandardInput.Close();
		string salida = escena.StandardOutput.ReadToEnd().Split("> click 1")[1];
		escena.WaitForExit();
		// The failed request is only logged: the window keeps point 1's data and no error line is
		// printed.
		Assert.Contains("log There was an error sending request", salida);
		Assert.Contains("window Información sobre el punto de interés seleccionado\nlabel Identificativo:\nlabel 1\n", salida);
		Assert.DoesNotContain("\nerror ", salida);
	}

	[Fact]
	public void UnaFotoQueFaltaMuestraNoPhoto()
	{
		using (ServidorDatos s = new ServidorDatos())
		{
			List<string> b = Partida.Jugar(s, "click 4", "frames 1", "show FondoFotos");
			Assert.Contains("label Mineral en el muelle", b[0]);
			// The server answers 404 for a picture missing from its fotos folder, and the card
			// then shows noPhoto.
			Assert.Contains("GUITexture on texture noPhoto", b[2]);
		}
	}

	[Fact]
	public void SinServidorLaFichaNoSeAbre()
	{
		// With no server, Jugar points at a free port where nothing listens. The request fails and
		// is logged, and no card opens even two frames later.
		List<string> b = Partida.Jugar(null, "click 1", "frames 2");
		Assert.Contains("log There was an error sending request", b[0]);
		Assert.DoesNotContain("window", b[0] + b[1]);
		Assert.DoesNotContain("error ", b[1]);
	}
}
