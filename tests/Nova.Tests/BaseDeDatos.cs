/*
 * Sets up the test database for each test and gives the test classes small helpers for it. The
 * constructor deletes the database files and rebuilds the schema from the SQL script. After that,
 * tests insert rows with agregar, often using steps built by paso. They read a stored step back
 * with leer and check rendered menu HTML with enOrden. Each helper opens and disposes its own
 * bdNovaEntities context, so no helper depends on state left by another.
 */
using System;
using System.IO;
using Nova.Models;

namespace Nova.Tests
{
    /// <summary>
    /// Makes the database file afresh from the schema before each test; rows go in through bdNovaEntities.
    /// </summary>
    public abstract class BaseDeDatos
    {
        /// <summary>
        /// xUnit makes a new test-class instance for every test, so this constructor runs once per
        /// test and no rows carry over between tests.
        /// </summary>
        protected BaseDeDatos()
        {
            // The database files and bdNova.sql are expected in the test output folder, next to
            // the assemblies.
            string carpeta = AppDomain.CurrentDomain.BaseDirectory;
            // The pattern matches the database file and every other file whose name starts with
            // it, so the database is recreated from nothing and the script meets no leftover
            // tables.
            foreach (string archivo in Directory.GetFiles(carpeta, "bdNova.db*"))
                File.Delete(archivo);
            // The whole script text goes through a single ExecuteSqlCommand call on a context that
            // is disposed right after.
            using (bdNovaEntities myContext = new bdNovaEntities())
                myContext.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(carpeta, "bdNova.sql")));
        }

        /// <summary>
        /// Each record goes into the DbSet of its runtime type, so one call can mix types. For
        /// example, a step and a Catalogos_ctInstitucionFinanciera land in two different sets. A
        /// single SaveChanges then saves them together.
        /// </summary>
        protected static void agregar(params object[] registros)
        {
            using (bdNovaEntities myContext = new bdNovaEntities())
            {
                foreach (object registro in registros)
                    myContext.Set(registro.GetType()).Add(registro);
                myContext.SaveChanges();
            }
        }

        /// <summary>
        /// A padre of -1 is how the tests mark a top-level step. The link is "/Catalogos/" plus the
        /// id, so id 1 gives "/Catalogos/1", which is the href that ReglasTests looks for.
        /// </summary>
        protected static Procesos_ctProcesosActividad paso(short id, string nombre, short padre, short orden)
        {
            return new Procesos_ctProcesosActividad { IdProcesosActividad = id, ProcesoActividad = nombre, IdProcesoActividadPadre = padre, Orden = orden, ControladorAccion = "/Catalogos/" + id };
        }

        /// <summary>
        /// A fresh context reads the row as it is stored, so values written by a menu build show up
        /// here. Find returns null if no step has this id.
        /// </summary>
        protected static Procesos_ctProcesosActividad leer(short id)
        {
            using (bdNovaEntities myContext = new bdNovaEntities())
                return myContext.Procesos_ctProcesosActividad.Find(id);
        }

        /// <summary>Each part must appear after the one before it.</summary>
        protected static void enOrden(string html, params string[] partes)
        {
            // desde is the index where the next search starts.
            int desde = 0;
            foreach (string parte in partes)
            {
                // The search begins after the previous match and compares ordinally, so accents
                // such as "Nómina" must match byte for byte.
                int posicion = html.IndexOf(parte, desde, StringComparison.Ordinal);
                // The failure message gives the search start and the missing part.
                Xunit.Assert.True(posicion >= 0, "falta despues de " + desde + ": " + parte);
                // Moving past the whole match means a part cannot be satisfied by text overlapping
                // the part before it. For example, a 4-character part found at 10 moves desde to
                // 14.
                desde = posicion + parte.Length;
            }
        }
    }
}
