/*
 * Reads areas, either the active ones or every area marked for one employee, and assigns or
 * unassigns an employee's area. Both readers turn rows into CatalogoArea through leerAreas. The
 * combo helper supplies the SELECCIONE... placeholder that combo lists start with.
 */
using Common.Catalogs;
using Common.Objetos;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataAccess.Repositories
{
    public class RepositorioArea : RepositorioMaestro, IRepositorioArea
    {
        /// <summary>
        /// One query builder, kept for the life of the repository and used by both readers.
        /// </summary>
        private readonly ConsultaAreas consultaAreas = new ConsultaAreas();

        /// <summary>
        /// The active areas (ConsultaAreas.catalogoAreas). With esCombo a placeholder row with idArea -1
        /// comes first.
        /// </summary>
        public IEnumerable<CatalogoArea> catalogo(bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // No parameters are set here. ExecuteReader is given only the query text.
            return leerAreas(ExecuteReader(consultaAreas.catalogoAreas().ToString(), tipoConexion), esCombo);
        }

        /// <summary>
        /// Every area by description, seleccionado where the employee is assigned to it; with
        /// soloAsignadas only those. With esCombo a placeholder row with idArea -1 comes first.
        /// </summary>
        public IEnumerable<CatalogoArea> empleadoAreas(long idEmpleado, bool esCombo, bool soloAsignadas, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idEmpleado", idEmpleado) };
            // The placeholder is left out at this point because its seleccionado is false, so the
            // soloAsignadas filter would drop it. It is prepended after filtering instead.
            IEnumerable<CatalogoArea> areas = leerAreas(ExecuteReaderParameters(consultaAreas.empleadoAreas().ToString(), tipoConexion), false);
            if (soloAsignadas)
            {
                areas = areas.Where(a => a.seleccionado);
            }
            // ToList runs the deferred Where once and returns a concrete list.
            return esCombo ? combo().Concat(areas).ToList() : areas.ToList();
        }

        private List<CatalogoArea> leerAreas(DataTable dt, bool esCombo)
        {
            List<CatalogoArea> areas = esCombo ? combo() : new List<CatalogoArea>();
            foreach (DataRow dr in dt.Rows)
            {
                // seleccionado is true only when the result has that column and its value reads
                // "1". Rows from a query without the column always get false.
                areas.Add(new CatalogoArea
                {
                    idArea = long.Parse(dr["idArea"].ToString()),
                    descripcion = dr["descripcion"].ToString(),
                    seleccionado = dt.Columns.Contains("seleccionado") && dr["seleccionado"].ToString() == "1"
                });
            }
            return areas;
        }

        private static List<CatalogoArea> combo()
        {
            // A new list on each call, so a caller that adds rows never alters another caller's
            // list.
            return new List<CatalogoArea> { new CatalogoArea { idArea = -1, descripcion = "SELECCIONE..." } };
        }

        /// <summary>Removes the employee's area, or adds it.</summary>
        public int agregarQuitarArea(bool quitar, long idEmpleado, long idArea, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idEmpleado", idEmpleado), new MySqlParameter("@idArea", idArea) };
            // Only the ids are parameters. A delete that matches no assignment changes no rows.
            return ExecuteNonQuery(quitar
                ? $"delete from {Tablas.EMPLEADO_AREA} where idEmpleado=@idEmpleado and idArea=@idArea"
                : $"insert into {Tablas.EMPLEADO_AREA} (idArea,idEmpleado) values (@idArea,@idEmpleado)", tipoConexion);
        }
    }
}
