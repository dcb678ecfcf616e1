// Runs the start as a user does, a fresh process each time: typed lines in, what it prints out.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

/// <summary>
/// The data server stand-in on a free loopback port, serving a copy of its data.
/// </summary>
public sealed class ServidorDatos : IDisposable
{
	public readonly int puerto = Partida.PuertoLibre();
	public readonly string carpeta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	readonly Process proceso;

	public ServidorDatos()
	{
		foreach (string archivo in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "datos"), "*", SearchOption.AllDirectories))
		{
			string copia = Path.Combine(carpeta, Path.GetRelativePath(Path.Combine(AppContext.BaseDirectory, "datos"), archivo));
			Directory.CreateDirectory(Path.GetDirectoryName(copia));
			File.Copy(archivo, copia);
		}
		proceso = Partida.Lanzar("servidor.dll", puerto + " " + carpeta);
		proceso.StandardOutput.ReadLine();
	}

	public void Dispose()
	{
		proceso.Kill();
		proceso.WaitForExit();
		Directory.Delete(carpeta, true);
	}
}

public static class Partida
{
	public static int PuertoLibre()
	{
		TcpListener oyente = new TcpListener(IPAddress.Loopback, 0);
		oyente.Start();
		int puerto = ((IPEndPoint)oyente.LocalEndpoint).Port;
		oyente.Stop();
		return puerto;
	}

	public static Process Lanzar(string programa, string argumentos)
	{
		ProcessStartInfo inicio = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, programa) + " " + argumentos);
		inicio.RedirectStandardInput = true;
		inicio.RedirectStandardOutput = true;
		inicio.StandardInputEncoding = new UTF8Encoding(false);
		inicio.StandardOutputEncoding = Encoding.UTF8;
		return Process.Start(inicio);
	}

	/// <summary>
	/// Runs the start against the server on that port (none: a port where nothing listens) and
	/// returns, for each typed line, what it printed after it.
	/// </summary>
	public static List<string> Jugar(ServidorDatos servidor, params string[] lineas)
	{
		Process proceso = Lanzar("Escena.dll", "servidor=http://127.0.0.1:" + (servidor == null ? PuertoLibre() : servidor.puerto));
		foreach (string linea in lineas) proceso.StandardInput.WriteLine(linea);
		proceso.StandardInput.Close();
		string salida = proceso.StandardOutput.ReadToEnd();
		proceso.WaitForExit();
		List<string> bloques = new List<string>(("\n" + salida).Split("\n> "));
		bloques.RemoveAt(0);
		return bloques;
	}
}
