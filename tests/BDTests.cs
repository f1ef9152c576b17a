using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BD;
using Xunit;

namespace Modulo_GestionTrabajadores.Tests
{
    /// <summary>Issue 3: la base de datos a través de Entidad_GrupoTrabajadores y de su consulta SQL.</summary>
    public class BDTests : IClassFixture<Entorno>
    {
        public BDTests(Entorno entorno)
        {
            entorno.Sesion(1);
        }

        static int NuevoGrupo(string nombre)
        {
            using (var eg = new Entidad_GrupoTrabajadores())
            {
                eg.NuevoBD();
                eg.GrupoActual.Nombre = nombre;
                eg.GrupoActual.Descripcion = "Grupo " + nombre;
                eg.Validar();
                eg.GuardarBD();
                return eg.ID.Value;
            }
        }

        [Fact]
        public void ElGrupoGuardadoSeLeeConSuPerfil()
        {
            int id = NuevoGrupo("Cocina");
            Assert.True(id > 0);
            using (var eg = new Entidad_GrupoTrabajadores())
            {
                eg.CargarBD(id);
                Assert.Equal("Cocina", eg.GrupoActual.Nombre);
                Assert.Equal("Grupo Cocina", eg.GrupoActual.Descripcion);
                Assert.NotEqual(0, eg.GrupoActual.IDPerfil);
                Assert.Equal("Cocina", eg.GrupoActual.PGT_Perfil.Nombre);
            }
        }

        [Fact]
        public void ValidarRechazaUnNombreRepetido()
        {
            NuevoGrupo("Limpieza");
            foreach (string nombre in new[] { "Limpieza", "LIMPIEZA" })
                using (var eg = new Entidad_GrupoTrabajadores())
                {
                    eg.NuevoBD();
                    eg.GrupoActual.Nombre = nombre;
                    Exception ex = Assert.ThrowsAny<Exception>(() => eg.Validar());
                    Assert.Equal(Entorno.Texto("ErrorNombreGrupoRepetido"), ex.Message);
                }
        }

        [Fact]
        public void LaConsultaDeGruposDevuelveElGrupoGuardado()
        {
            int id = NuevoGrupo("Lavandería");
            var filas = new List<object[]>();
            using (var dc = new BDDataContext())
            {
                dc.Connection.Open();
                DbCommand cmd = dc.Connection.CreateCommand();
                cmd.CommandText = Entidad_GrupoTrabajadores.QueryGrupoTrabajadores;
                using (DbDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var fila = new object[r.FieldCount];
                        r.GetValues(fila);
                        filas.Add(fila);
                    }
            }
            // ID, Nombre, Descripcion, IDTipoTrabajador, TipoTrabajador, EsSupervisorLocal, EsSupervisorGlobal
            object[] grupo = filas.Single(f => Convert.ToInt32(f[0]) == id);
            Assert.Equal(new object[] { "Lavandería", "Grupo Lavandería", DBNull.Value, DBNull.Value, false, false }, grupo.Skip(1));
            Assert.Contains(filas, f => Convert.ToInt32(f[0]) == -1);
        }
    }
}
