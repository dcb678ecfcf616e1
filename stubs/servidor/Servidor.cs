// Stand-in of the program's data server: answers the scripts' requests to mostrarDatosBBDD.php,
// asociarfotos.php and images/fotos/ from the files of its data folder, on 127.0.0.1.
// Usage: servidor PORT [FOLDER]; FOLDER defaults to the datos/ beside the program.
//   puntos.txt   one point a line, ten fields separated by tabs, in the order the scripts read them
//   usuarios.txt user, password and type (1 admin, 2 other), separated by tabs
//   fotos/       the points' pictures
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

public static class Servidor
{
	const string ruta = "/virtualreality/sivina/";
	static string carpeta;

	public static void Main(string[] args)
	{
		carpeta = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "datos");
		HttpListener oyente = new HttpListener();
		oyente.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
		oyente.Start();
		Console.WriteLine("Servidor de datos en http://127.0.0.1:" + args[0] + "/ con " + carpeta);
		while (true)
		{
			HttpListenerContext contexto = oyente.GetContext();
			byte[] respuesta;
			try
			{
				respuesta = Responder(contexto.Request);
				contexto.Response.StatusCode = respuesta == null ? 404 : 200;
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				respuesta = null;
				contexto.Response.StatusCode = 500;
			}
			contexto.Response.OutputStream.Write(respuesta ?? Encoding.UTF8.GetBytes("No encontrado"));
			contexto.Response.Close();
		}
	}

	static List<string[]> Puntos()
	{
		List<string[]> puntos = new List<string[]>();
		foreach (string linea in File.ReadAllLines(Path.Combine(carpeta, "puntos.txt")))
		{
			if (linea != "") puntos.Add(linea.Split('\t'));
		}
		return puntos;
	}

	// Each field followed by "</next>", the separator that the scripts split on.
	static void Anadir(StringBuilder texto, string[] campos)
	{
		foreach (string campo in campos) texto.Append(campo).Append("</next>");
	}

	/// <summary>
	/// The answer's bytes, or null where nothing answers the path (404).
	/// </summary>
	static byte[] Responder(HttpListenerRequest pedido)
	{
		string camino = pedido.Url.AbsolutePath;
		if (pedido.HttpMethod == "GET" && camino.StartsWith(ruta + "images/fotos/"))
		{
			string foto = Path.Combine(carpeta, "fotos", Path.GetFileName(camino));
			return File.Exists(foto) ? File.ReadAllBytes(foto) : null;
		}
		NameValueCollection campos = HttpUtility.ParseQueryString(new StreamReader(pedido.InputStream).ReadToEnd());
		StringBuilder texto = new StringBuilder();
		if (camino == ruta + "asociarfotos.php")
		{
			foreach (string[] punto in Puntos())
			{
				if (punto[0] == campos["nombre"]) Anadir(texto, punto);
			}
		}
		else if (camino != ruta + "mostrarDatosBBDD.php")
		{
			return null;
		}
		else if (campos["action"] == "validarUsuario")
		{
			string tipo = "0";
			foreach (string linea in File.ReadAllLines(Path.Combine(carpeta, "usuarios.txt")))
			{
				string[] usuario = linea.Split('\t');
				if (usuario.Length == 3 && usuario[0] == campos["usu"] && usuario[1] == campos["pass"]) tipo = usuario[2];
			}
			texto.Append(tipo);
		}
		else if (campos["action"] == "mostrarDatosSivina")
		{
			foreach (string[] punto in Puntos()) Anadir(texto, punto);
		}
		else if (campos["action"] == "nuevoPuntoInteres")
		{
			// The next id follows the highest one in the file.
			int id = 0;
			foreach (string[] punto in Puntos()) id = Math.Max(id, int.Parse(punto[0]));
			string[] nuevo = { (id + 1).ToString(), campos["titulo"], campos["tipo"], campos["posicion"], campos["seccion"],
				campos["margen"], campos["decada"], campos["descripcion"], campos["foto"], campos["toponimos"] };
			File.AppendAllText(Path.Combine(carpeta, "puntos.txt"), string.Join("\t", nuevo) + "\n");
			texto.Append(nuevo[0]);
		}
		else
		{
			return null;
		}
		return Encoding.UTF8.GetBytes(texto.ToString());
	}
}
