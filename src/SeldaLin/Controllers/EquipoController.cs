/*
 * Manages Equipo rows under api/equipo: listing them with their Area, fetching one, listing SAP
 * numbers through a stored procedure, inserting, updating, replacing only the image, and deleting.
 * The fetch and delete actions address a row by IdEquipo, but both update actions find it by its
 * SAP number, so a client needs both values. An insert first checks that the referenced area
 * exists. The two update actions load the tracked entity and copy fields onto it before saving.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using SeldaLin.Entidades;

namespace SeldaLin.Controllers
{
    [ApiController]
    [Route("api/equipo")]
    public class EquipoController : ControllerBase
    {
        private readonly ApplicationDbContext context;

        public EquipoController(ApplicationDbContext context)
        {
            this.context = context;
        }

        [HttpGet]
        public async Task<ActionResult<List<Equipo>>> Get()
        {
            try{
                // Include fills each equipment's Area navigation within the same query.
                var equipos = await context.Equipo.Include(x => x.Area).ToListAsync();
                return equipos;
            }
            catch (Exception ex){
                return BadRequest(ex.Message);
            }
        }

        [HttpGet("{id:int}")]
        public async Task<ActionResult<Equipo>> Get(int id)
        {
            try{
                var equipos = await context.Equipo.FirstOrDefaultAsync(X => X.IdEquipo == id);
                if(equipos == null){
                    return NotFound();
                }
                return equipos;
            }
            catch (Exception ex){
                return BadRequest(ex.Message);
            }
        }

        [HttpGet("[action]")]
        public async Task<ActionResult<List<numSap>>> SAP()
        {
            try
                {
                    List<numSap> SAP = await context.Set<numSap>()
                        .FromSqlRaw("EXEC TODOSSAP")
                        .ToListAsync();
                    
                    return Ok(SAP);
                }
                catch (Exception ex)
                {
                    return BadRequest("Error al ejecutar el procedimiento almacenado: " + ex.Message);
                }
            
        }

        [HttpPost]
        public async Task<ActionResult> Post(Equipo equipo)
        {
            Console.WriteLine(equipo);
            try{
                // Checking the area first turns a missing AreaId into a 400 that names it, for
                // example "No existe el area de id:7", before anything is added or saved.
                var areaExiste = await context.Area.AnyAsync(x => x.IdArea == equipo.AreaId);
                if(!areaExiste){
                    return BadRequest($"No existe el area de id:{equipo.AreaId}");
                }

                context.Add(equipo);
                await context.SaveChangesAsync();

                return Ok();
            }
            catch(Exception ex){
                return BadRequest(ex.Message);
            }
        }

        [HttpPut("{id:int}")]
        public async Task<ActionResult> Put(Equipo equipo, int id) {
            // The route id is compared with SAP, not IdEquipo; if several rows share a SAP number,
            // only the first one returned is changed.
            var actualizarEquipo = await context.Equipo.FirstOrDefaultAsync(u => u.SAP == id);
            if (actualizarEquipo == null)
            {
                return BadRequest("El id no coincide");
            }

            actualizarEquipo.Nombre = equipo.Nombre;
            actualizarEquipo.AreaId = equipo.AreaId;
            actualizarEquipo.Fabricante = equipo.Fabricante;
            actualizarEquipo.Ubicacion = equipo.Ubicacion;
            actualizarEquipo.FechaDeInstalacion = equipo.FechaDeInstalacion;
            actualizarEquipo.FechaDeVerificacion = equipo.FechaDeVerificacion;
            actualizarEquipo.Modelo = equipo.Modelo;
            actualizarEquipo.Marca = equipo.Marca;
            actualizarEquipo.VidaUtil = equipo.VidaUtil;
            actualizarEquipo.Capacidad = equipo.Capacidad;
            actualizarEquipo.Funcion = equipo.Funcion;
            actualizarEquipo.ImagenEqu = equipo.ImagenEqu;
            // SAP is also copied from the body, so the route value only selects the row and the
            // stored SAP number can change.
            actualizarEquipo.SAP = equipo.SAP;

            await context.SaveChangesAsync();

            return Ok();
        }
        [HttpPut("img/{id:int}")]
        public async Task<ActionResult> PutImg(int id, [FromBody] ImgData imgData)
        {
            var actualizarEquipo = await context.Equipo.FirstOrDefaultAsync(u => u.SAP == id);
            if (actualizarEquipo == null)
            {
                return BadRequest("El id no coincide");
            }
            // Only ImagenEqu is assigned, so saving the tracked entity writes just that column.
            actualizarEquipo.ImagenEqu = imgData.Img;

            await context.SaveChangesAsync();

            return Ok();
        }

        [HttpDelete("{id:int}")]
        public async Task<ActionResult> Delete(int id)
        {
            var equipoExiste = await context.Equipo.AnyAsync(x => x.IdEquipo == id);
            if(!equipoExiste){
                return NotFound();
            }

            // A stub holding only the key is removed, so the DELETE runs without loading the row;
            // AnyAsync above loads no entity, so attaching the stub does not collide with a
            // tracked copy.
            context.Remove(new Equipo(){IdEquipo = id});
            await context.SaveChangesAsync();

            return Ok();
        }

        /// <summary>
        /// Request body for PutImg: a single Img string that is stored unchanged in ImagenEqu.
        /// </summary>
        public class ImgData
    {
        public string Img { get; set; }
    }

    }
}
