using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace Domain.Models
{
    public class UsuarioModelo
    {
        private readonly RepositorioUsuario repositorioUsuario = new RepositorioUsuario();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>Lower-case hex SHA-256 of salt + password (UTF-8), as db/crear_usuario.sh computes it.</summary>
        public static string hashPassword(string salt, string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(salt + password));
                StringBuilder hex = new StringBuilder();
                foreach (byte b in hash) hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }

        public static string nuevaSalt()
        {
            byte[] bytes = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
            return BitConverter.ToString(bytes).Replace("-", "").ToLower();
        }

        /// <summary>
        /// The active user with this username and password, with its permissions and the branch of
        /// this machine (setting idSucursal); null when the user or the password is wrong.
        /// </summary>
        public Usuario login(string username, string password)
        {
            Usuario usuario = repositorioUsuario.usuarioPorUsername((username ?? "").Trim(), tipoConexion);
            if (usuario == null || usuario.estatus != EstatusEntidad.ACTIVO || usuario.password != hashPassword(usuario.salt, password ?? ""))
                return null;
            usuario.sucursal = new SucursalModelo { tipoConexion = tipoConexion }.sucursalPorId(long.Parse(ConfigurationManager.AppSettings["idSucursal"]));
            return usuario;
        }

        /// <summary>Signs in (login) and, when it succeeds, fills UsuarioLoginCache with the user.</summary>
        public bool iniciarSesion(string username, string password)
        {
            Usuario usuario = login(username, password);
            if (usuario == null || usuario.sucursal == null) return false;
            UsuarioLoginCache.logged = true;
            UsuarioLoginCache.username = usuario.username;
            UsuarioLoginCache.nombreUsuario = usuario.nombre;
            UsuarioLoginCache.permisos = usuario.permisos;
            UsuarioLoginCache.sucursalActual = usuario.sucursal;
            UsuarioLoginCache.idEmpleado = usuario.idEmpleado;
            UsuarioLoginCache.atiende = usuario.atiende;
            UsuarioLoginCache.sistema = usuario.sistema;
            return true;
        }

        /// <summary>Whether the user with this password is active and holds the permission.</summary>
        public bool validarPermiso(string username, string password, string permiso)
        {
            Usuario usuario = login(username, password);
            return usuario != null && usuario.permisos.Contains(permiso);
        }

        /// <summary>Changes the password when the current one is right; false otherwise.</summary>
        public bool cambiarPassword(string username, string passwordActual, string passwordNuevo)
        {
            Usuario usuario = login(username, passwordActual);
            if (usuario == null) return false;
            usuario.salt = nuevaSalt();
            usuario.password = hashPassword(usuario.salt, passwordNuevo);
            usuario.usuarioModificacion = usuario.username;
            usuario.fechaModificacion = DateTime.Now;
            return repositorioUsuario.actualizarPassword(usuario, tipoConexion) > 0;
        }

        /// <summary>Saves a new user (id 0) with the given password, or updates one (password kept).</summary>
        public long guardar(Usuario usuario, string password = null)
        {
            if (password != null)
            {
                usuario.salt = nuevaSalt();
                usuario.password = hashPassword(usuario.salt, password);
            }
            if (usuario.idUsuario == 0)
                return repositorioUsuario.entityAdd(usuario, tipoConexion);
            repositorioUsuario.entityUpdate(usuario, tipoConexion);
            if (password != null) repositorioUsuario.actualizarPassword(usuario, tipoConexion);
            return usuario.idUsuario;
        }

        /// <summary>Writes a user copied from the other database, with its password hash and permissions.</summary>
        public void guardaMigradoDescargado(Usuario usuario, TipoMovimiento tipoMovimiento)
        {
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
            {
                repositorioUsuario.entityAdd(usuario, tipoConexion);
            }
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
            {
                repositorioUsuario.entityUpdate(usuario, tipoConexion);
                repositorioUsuario.actualizarPassword(usuario, tipoConexion);
            }
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(usuario.movimientoSucursal);
        }

        public Usuario usuarioPorId(long idUsuario)
        {
            return repositorioUsuario.usuarioPorId(idUsuario, tipoConexion);
        }
    }
}
