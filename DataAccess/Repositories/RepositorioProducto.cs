/*
 * Reads and writes product data over MySQL: it finds a product by internal code or barcode, builds
 * a sale line with its IVA share, loads a full product with its branch row, and lists the branch
 * catalogue. It also updates prices, inserts and updates product and branch rows, checks sale
 * prices for a set of ids, and reads and writes product images. Each method first replaces the
 * parameters member inherited from RepositorioMaestro, then runs one SQL text through
 * ExecuteReaderParameters or ExecuteNonQuery on the chosen TipoConexion, which defaults to LOCAL.
 * The SQL comes from ConsultaProducto or is built here with Tablas names. Because that parameter
 * list is shared instance state, setting it and running the query must stay back to back, and one
 * instance should not serve overlapping calls. New product ids come from nuevoIdProducto and must
 * be set on the Producto before guardarProducto, which does not assign one.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.FacturacionCommon;
using Common.Objetos;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataAccess.Repositories
{
    public class RepositorioProducto : RepositorioMaestro, IRepositorioProducto
    {
        /// <summary>
        /// Its methods return builders whose ToString gives the SQL text run here, so the parameter
        /// names each text expects must match the lists built in this class.
        /// </summary>
        private readonly ConsultaProducto consultaProducto = new ConsultaProducto();

        /// <summary>The active product with this internal code, else with this barcode; 0 when none.</summary>
        public long buscarIdProducto(string codigo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Trimming lets a code typed with surrounding spaces still match, and a null codigo
            // throws here before any query runs. The internal-code query runs first, so when a
            // string is one product's internal code and another's barcode, the internal code wins.
            parameters = new List<MySqlParameter> { new MySqlParameter("@codigoInterno", codigo.Trim()) };
            DataTable dt = ExecuteReaderParameters(consultaProducto.buscarCodigoInternoBarra(true).ToString(), tipoConexion);
            if (dt.Rows.Count == 0)
            {
                // Only when no internal code matches is the list replaced, because the second
                // query text expects @codigoBarra instead of @codigoInterno.
                parameters = new List<MySqlParameter> { new MySqlParameter("@codigoBarra", codigo.Trim()) };
                dt = ExecuteReaderParameters(consultaProducto.buscarCodigoInternoBarra(false).ToString(), tipoConexion);
            }
            // When several rows match, the first row's id is taken; 0 stands for not found, so
            // callers must test for it before using the id.
            return dt.Rows.Count == 0 ? 0 : Convert.ToInt64(dt.Rows[0]["idProducto"]);
        }

        /// <summary>
        /// A product's sale line for a quantity: price, IVA part of the amount (when the product pays
        /// IVA, at its tasaCuota or 16%) and the number of promotions in force for it.
        /// </summary>
        public ProductoVenta productoVenta(long idProducto, int cantidad, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idProducto", idProducto) };
            // Table names go in through string.Format from Tablas, values only as parameters. The
            // subquery counts promotions of this productoBase with estatus 0 or 1 whose window
            // holds today's date on the database clock. inicioVigencia is cut to its date, so a
            // promotion starting later today still counts, and both ends of BETWEEN are inclusive.
            string sql = string.Format("select A.idProducto,A.codigoInterno,A.descripcion,A.precioVenta,A.precioCompra,A.cantidadVenta,A.productoReferencia,A.aplicaIva,A.tasaCuota, " +
                "(select count(0) from {1} B where B.productoBase=A.idProducto and B.estatus in (0,1) and DATE_FORMAT(now(),'%Y-%m-%d') between date(B.inicioVigencia) and B.finVigencia) as cuantasPromociones " +
                "from {0} A where A.idProducto=@idProducto", Tablas.PRODUCTO, Tablas.PROMOCION);
            DataTable dt = ExecuteReaderParameters(sql, tipoConexion);
            // A missing product gives null, not an empty sale line, so callers must check before
            // reading it.
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            double precioVenta = Convert.ToDouble(dr["precioVenta"]);
            // A tasaCuota of 0 or less falls back to Utils.TASA_IVA, so a product marked aplicaIva
            // but stored without a rate still gets the default rate.
            double tasa = Convert.ToDouble(dr["tasaCuota"]) > 0 ? Convert.ToDouble(dr["tasaCuota"]) : Common.Utils.Utils.TASA_IVA;
            // importe is the gross amount with IVA already inside the price, so IVA is taken out
            // of it rather than added. With precioVenta 58, cantidad 2 and tasa 0.16, importe is
            // 116, 116 / 1.16 is 100, and iva is 16.00. The sum is worked in double and only then
            // cast to decimal for importe, while iva stays a double rounded to two places.
            double importe = precioVenta * cantidad;
            return new ProductoVenta
            {
                idProducto = Convert.ToInt64(dr["idProducto"]),
                codigoInterno = dr["codigoInterno"].ToString(),
                descripcion = dr["descripcion"].ToString(),
                cantidad = cantidad,
                precioVenta = precioVenta,
                precioCompra = Convert.ToDecimal(dr["precioCompra"]),
                cantidadVenta = Convert.ToDouble(dr["cantidadVenta"]),
                productoReferencia = Convert.ToInt64(dr["productoReferencia"]),
                importe = (decimal)importe,
                iva = Convert.ToBoolean(dr["aplicaIva"]) ? Math.Round(importe - importe / (1 + tasa), 2) : 0,
                cuantasPromociones = Convert.ToInt32(dr["cuantasPromociones"])
            };
        }

        /// <summary>A product with its row for the branch (also as productoSucursal), or null when it has none there.</summary>
        public Producto productoPorId(long idProducto, long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Both ids are bound because the query ties the product to its row for that branch;
            // with no branch row there is no result, so null is returned.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idProducto", idProducto), new MySqlParameter("@idSucursal", idSucursal) };
            DataTable dt = ExecuteReaderParameters(consultaProducto.obtenerProductoPorId().ToString(), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            // B.fechaModificacion, the second column of that name, is filled as fechaModificacion1.
            ProductoSucursal productoSucursal = new ProductoSucursal { idProducto = idProducto, idSucursal = Convert.ToInt64(dr["idSucursal"]), reorden = Convert.ToDouble(dr["reorden"]), existencia = Convert.ToDouble(dr["existencia"]),
                ubicacion = new Ubicacion { idUbicacion = Convert.ToInt64(dr["idUbicacion"]) }, clasificacion = dr["clasificacion"].ToString(), estatus = dr["estatus"].ToString(), fechaModificacion = Convert.ToDateTime(dr["fechaModificacion1"]), promedioVentaDiario = Convert.ToDouble(dr["promedioVentaDiario"]) };
            // Stock, reorder point, location, clasificacion, estatus and promedioVentaDiario are
            // read from the same columns into both productoSucursal and the product itself.
            // productoReferencia, ubicacion and unidad are built holding only their ids, and their
            // other fields stay unset.
            return new Producto
            {
                productoSucursal = productoSucursal,
                idProducto = Convert.ToInt64(dr["idProducto"]),
                codigoInterno = dr["codigoInterno"].ToString(),
                codigoBarra = dr["codigoBarra"].ToString(),
                descripcion = dr["descripcion"].ToString(),
                descripcion2 = dr["descripcion2"].ToString(),
                precioVenta = Convert.ToDecimal(dr["precioVenta"]),
                precioCompra = Convert.ToDecimal(dr["precioCompra"]),
                cantidadVenta = Convert.ToDouble(dr["cantidadVenta"]),
                idLinea = Convert.ToInt64(dr["idLinea"]),
                idSublinea = Convert.ToInt64(dr["idSublinea"]),
                idMarca = Convert.ToInt64(dr["idMarca"]),
                idProveedor = Convert.ToInt64(dr["idProveedor"]),
                productoReferencia = new Producto { idProducto = Convert.ToInt64(dr["productoReferencia"]) },
                codigoCompuesto = dr["codigoCompuesto"].ToString(),
                diasEntregaProveedor = Convert.ToInt32(dr["diasEntregaProveedor"]),
                diasSeguridad = Convert.ToInt32(dr["diasSeguridad"]),
                cicloRevision = Convert.ToInt32(dr["cicloRevision"]),
                minimo = Convert.ToDouble(dr["minimo"]),
                maximo = Convert.ToDouble(dr["maximo"]),
                clasificacion = dr["clasificacion"].ToString(),
                promedioVentaDiario = Convert.ToDouble(dr["promedioVentaDiario"]),
                restriccionCompra = Convert.ToBoolean(dr["restriccionCompra"]),
                idUnidadCompra = Convert.ToInt64(dr["idUnidadCompra"]),
                idDisponibilidadProducto = Convert.ToInt64(dr["idDisponibilidadProducto"]),
                codigoFiscal = dr["codigoFiscal"].ToString(),
                idUnidadMedida = Convert.ToInt64(dr["idUnidadMedida"]),
                porcentajePrecio = Convert.ToDouble(dr["porcentajePrecio"]),
                disponibleEnSucursal = Convert.ToBoolean(dr["disponibleEnSucursal"]),
                esPropio = Convert.ToBoolean(dr["esPropio"]),
                esEstacionario = Convert.ToBoolean(dr["esEstacionario"]),
                aplicaIva = Convert.ToBoolean(dr["aplicaIva"]),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"]),
                usuarioModificacion = dr["usuarioModificacion"].ToString(),
                reorden = Convert.ToDouble(dr["reorden"]),
                existencia = Convert.ToDouble(dr["existencia"]),
                ubicacion = new Ubicacion { idUbicacion = Convert.ToInt64(dr["idUbicacion"]) },
                estatus = dr["estatus"].ToString(),
                unidad = new CfdiUnidad { idUnidad = Convert.ToInt32(dr["idUnidad"]) },
                objImpuesto = dr["objImpuesto"].ToString(),
                impuesto = dr["impuesto"].ToString(),
                tipoFactor = dr["tipoFactor"].ToString(),
                tasaCuota = Convert.ToDouble(dr["tasaCuota"])
            };
        }

        /// <summary>
        /// The active products with their stock and zone in the branch and whether a promotion is in
        /// force for them, then the packages (esPaquete 1), by description.
        /// </summary>
        public IEnumerable<CatalogoProducto> catalogo(long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idSucursal", idSucursal) };
            List<CatalogoProducto> catalogo = new List<CatalogoProducto>();
            // The whole result is read into a list before returning, in the query's own order, so
            // an empty result gives an empty list and never null.
            foreach (DataRow dr in ExecuteReaderParameters(consultaProducto.obtenerCatalogoProducto().ToString(), tipoConexion).Rows)
            {
                // tienePromo is kept as the text the query returns rather than a boolean, while
                // esPaquete is read as a number.
                catalogo.Add(new CatalogoProducto
                {
                    idProducto = Convert.ToInt64(dr["idProducto"]),
                    codigoInterno = dr["codigoInterno"].ToString(),
                    descripcion = dr["descripcion"].ToString(),
                    descripcion2 = dr["descripcion2"].ToString(),
                    precioVenta = Convert.ToDecimal(dr["precioVenta"]),
                    precioCompra = Convert.ToDecimal(dr["precioCompra"]),
                    existencia = Convert.ToDouble(dr["existencia"]),
                    zona = dr["zona"].ToString(),
                    tienePromo = dr["tienePromo"].ToString(),
                    esPaquete = Convert.ToInt32(dr["esPaquete"])
                });
            }
            return catalogo;
        }

        /// <summary>Sets both prices of a product; returns the rows changed.</summary>
        public int actualizarPrecioProducto(long idProducto, double precioVenta, double precioCompra, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The modification stamp comes from the local machine's clock and the user name held
            // in UsuarioLoginCache, not from values the caller passes in.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idProducto", idProducto),
                new MySqlParameter("@precioVenta", precioVenta),
                new MySqlParameter("@precioCompra", precioCompra),
                new MySqlParameter("@fechaModificacion", DateTime.Now),
                new MySqlParameter("@usuarioModificacion", UsuarioLoginCache.username)
            };
            return ExecuteNonQuery(consultaProducto.actualizarPrecioProducto().ToString(), tipoConexion);
        }

        /// <summary>Sets only the purchase price of a product; returns the rows changed.</summary>
        public int actualizarPrecioCompraProducto(long idProducto, double precioCompra, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The stamping is the same as in actualizarPrecioProducto; precioVenta is not bound
            // here, so the sale price stays as stored.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idProducto", idProducto),
                new MySqlParameter("@precioCompra", precioCompra),
                new MySqlParameter("@fechaModificacion", DateTime.Now),
                new MySqlParameter("@usuarioModificacion", UsuarioLoginCache.username)
            };
            return ExecuteNonQuery(consultaProducto.actualizarPrecioCompraProducto().ToString(), tipoConexion);
        }

        /// <summary>The columns of the product row both the insert and the full update write.</summary>
        private void parametrosProducto(Producto producto)
        {
            // Every column is bound even when the chosen query text uses only some of them, so a
            // new product column needs an entry here as well as in the insert and update texts. A
            // null productoReferencia, ubicacion or unidad is written as id 0 instead of throwing.
            // fechaModificacion and usuarioModificacion come from the object, unlike the price
            // updates, which stamp the clock and the cached user.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idProducto", producto.idProducto),
                new MySqlParameter("@codigoBarra", producto.codigoBarra),
                new MySqlParameter("@codigoInterno", producto.codigoInterno),
                new MySqlParameter("@descripcion", producto.descripcion),
                new MySqlParameter("@descripcion2", producto.descripcion2),
                new MySqlParameter("@precioVenta", producto.precioVenta),
                new MySqlParameter("@precioCompra", producto.precioCompra),
                new MySqlParameter("@cantidadVenta", producto.cantidadVenta),
                new MySqlParameter("@idLinea", producto.idLinea),
                new MySqlParameter("@idSublinea", producto.idSublinea),
                new MySqlParameter("@idMarca", producto.idMarca),
                new MySqlParameter("@idProveedor", producto.idProveedor),
                new MySqlParameter("@reorden", producto.reorden),
                new MySqlParameter("@productoReferencia", producto.productoReferencia?.idProducto ?? 0),
                new MySqlParameter("@codigoCompuesto", producto.codigoCompuesto),
                new MySqlParameter("@existencia", producto.existencia),
                new MySqlParameter("@idUbicacion", producto.ubicacion?.idUbicacion ?? 0),
                new MySqlParameter("@diasEntregaProveedor", producto.diasEntregaProveedor),
                new MySqlParameter("@diasSeguridad", producto.diasSeguridad),
                new MySqlParameter("@cicloRevision", producto.cicloRevision),
                new MySqlParameter("@minimo", producto.minimo),
                new MySqlParameter("@maximo", producto.maximo),
                new MySqlParameter("@clasificacion", producto.clasificacion),
                new MySqlParameter("@promedioVentaDiario", producto.promedioVentaDiario),
                new MySqlParameter("@restriccionCompra", producto.restriccionCompra),
                new MySqlParameter("@idDisponibilidadProducto", producto.idDisponibilidadProducto),
                new MySqlParameter("@disponibleEnSucursal", producto.disponibleEnSucursal),
                new MySqlParameter("@esPropio", producto.esPropio),
                new MySqlParameter("@esEstacionario", producto.esEstacionario),
                new MySqlParameter("@idUnidadCompra", producto.idUnidadCompra),
                new MySqlParameter("@codigoFiscal", producto.codigoFiscal),
                new MySqlParameter("@idUnidadMedida", producto.idUnidadMedida),
                new MySqlParameter("@porcentajePrecio", producto.porcentajePrecio),
                new MySqlParameter("@aplicaIva", producto.aplicaIva),
                new MySqlParameter("@estatus", producto.estatus),
                new MySqlParameter("@usuarioCreacion", producto.usuarioCreacion),
                new MySqlParameter("@fechaCreacion", producto.fechaCreacion),
                new MySqlParameter("@fechaModificacion", producto.fechaModificacion),
                new MySqlParameter("@usuarioModificacion", producto.usuarioModificacion),
                new MySqlParameter("@idUnidad", producto.unidad?.idUnidad ?? 0),
                new MySqlParameter("@objImpuesto", producto.objImpuesto),
                new MySqlParameter("@impuesto", producto.impuesto),
                new MySqlParameter("@tipoFactor", producto.tipoFactor),
                new MySqlParameter("@tasaCuota", producto.tasaCuota)
            };
        }

        /// <summary>A new product id: its model code and the time to the hundredth of a second.</summary>
        public long nuevoIdProducto(Producto producto, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The id is returned and not stored on producto; the caller must set idProducto from
            // it before calling guardarProducto.
            return nuevoId(producto.CODIGO_MODELO, tipoConexion);
        }

        /// <summary>Inserts the product row under its idProducto; returns the id, or 0.</summary>
        public long guardarProducto(Producto producto, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // No id is generated here: idProducto is written exactly as given and returned on
            // success, so it must already be set, for example from nuevoIdProducto.
            parametrosProducto(producto);
            return ExecuteNonQuery(consultaProducto.guardarProducto().ToString(), tipoConexion) > 0 ? producto.idProducto : 0;
        }

        /// <summary>
        /// Updates the product row (without its stock and replenishment columns when it comes from the
        /// central update, vieneDeActualizacionInternet); returns the id, or 0 when no row has it.
        /// </summary>
        public long actualizarProducto(Producto producto, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parametrosProducto(producto);
            // The flag only picks which update text runs; the same full parameter list serves
            // both, and entries the chosen text does not name go unused.
            return ExecuteNonQuery(consultaProducto.actualizarProducto(producto.vieneDeActualizacionInternet).ToString(), tipoConexion) > 0 ? producto.idProducto : 0;
        }

        /// <summary>Inserts a product's row for a branch; returns the rows written.</summary>
        public int guardarProductoSucursal(ProductoSucursal productoSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The insert and the update share parametrosProductoSucursal, so both send the same
            // branch columns.
            parametrosProductoSucursal(productoSucursal);
            return ExecuteNonQuery(consultaProducto.guardarProductoSucursal().ToString(), tipoConexion);
        }

        /// <summary>Updates a product's row for a branch; returns the rows changed.</summary>
        public int actualizarProductoSucursal(ProductoSucursal productoSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parametrosProductoSucursal(productoSucursal);
            return ExecuteNonQuery(consultaProducto.actualizarProductoSucursal().ToString(), tipoConexion);
        }

        /// <summary>
        /// Builds the branch-row columns for insert and update; a null ubicacion is written as 0,
        /// and fechaModificacion comes from the object rather than the clock.
        /// </summary>
        private void parametrosProductoSucursal(ProductoSucursal productoSucursal)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idProducto", productoSucursal.idProducto),
                new MySqlParameter("@idSucursal", productoSucursal.idSucursal),
                new MySqlParameter("@reorden", productoSucursal.reorden),
                new MySqlParameter("@existencia", productoSucursal.existencia),
                new MySqlParameter("@idUbicacion", productoSucursal.ubicacion?.idUbicacion ?? 0),
                new MySqlParameter("@clasificacion", productoSucursal.clasificacion),
                new MySqlParameter("@estatus", productoSucursal.estatus),
                new MySqlParameter("@fechaModificacion", productoSucursal.fechaModificacion),
                new MySqlParameter("@promedioVentaDiario", productoSucursal.promedioVentaDiario)
            };
        }

        /// <summary>The catalogue sale price of each product id given (idProducto, precioVenta).</summary>
        public List<ProductoVenta> validacionPrecios(List<string> idProductos, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // One named parameter is made per id (@idProducto0, @idProducto1, and so on), so the
            // IN list holds only parameter names and no id text enters the SQL.
            parameters = new List<MySqlParameter>();
            for (int i = 0; i < idProductos.Count; i++)
                parameters.Add(new MySqlParameter("@idProducto" + i, idProductos[i]));
            // With three ids the text ends in "in (@idProducto0,@idProducto1,@idProducto2)", and
            // each id is bound as the string given.
            DataTable dt = ExecuteReaderParameters(string.Format("select idProducto, precioVenta from {0} where idProducto in ({1})", Tablas.PRODUCTO, string.Join(",", parameters.Select(p => p.ParameterName))), tipoConexion);
            // Rows come back in database order, not the order of idProductos, and ids with no
            // product are absent. Callers must therefore match results by idProducto, not by
            // position; only idProducto and precioVenta are filled.
            return dt.Rows.Cast<DataRow>().Select(dr => new ProductoVenta { idProducto = Convert.ToInt64(dr["idProducto"]), precioVenta = Convert.ToDouble(dr["precioVenta"]) }).ToList();
        }

        /// <summary>A product's image bytes; null when it has none.</summary>
        public byte[] imagenProducto(long idProducto, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idProducto", idProducto) };
            DataTable dt = ExecuteReaderParameters(string.Format("select imagen from {0} where idProducto=@idProducto", Tablas.IMAGEN_PRODUCTO), tipoConexion);
            // No row and a NULL imagen both give null, so callers cannot tell a missing product
            // row from one without an image.
            return dt.Rows.Count == 0 || dt.Rows[0]["imagen"] == DBNull.Value ? null : (byte[])dt.Rows[0]["imagen"];
        }

        /// <summary>Writes (or replaces) a product's image; returns the rows changed.</summary>
        public int guardarImagenProducto(long idProducto, byte[] imagen, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idProducto", idProducto), new MySqlParameter("@imagen", imagen) };
            // If idProducto is a key of that table, MySQL's REPLACE deletes the old row and
            // inserts the new one. The count is then 2 on a replacement and 1 on a first image.
            return ExecuteNonQuery(string.Format("replace into {0} (idProducto, imagen) values (@idProducto, @imagen)", Tablas.IMAGEN_PRODUCTO), tipoConexion);
        }
    }
}
