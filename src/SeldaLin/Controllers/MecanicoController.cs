/*
 * Handles HTTP access to Mecanico rows at api/mecanico. One GET returns all rows and another
 * returns the first row for a given Equipoid. POST adds the body as a new row, and PUT copies the
 * thirteen schedule fields from the body onto the existing row for that Equipoid. All actions
 * share the single injected ApplicationDbContext and commit with SaveChangesAsync where they
 * write.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using SeldaLin.Entidades;

namespace SeldaLin.Controllers
{
    [ApiController]
    [Route("api/mecanico")]
    public class MecanicoController:ControllerBase
    {
        private readonly ApplicationDbContext context;

        public MecanicoController(ApplicationDbContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Any exception thrown while querying becomes a 400 response whose body is the exception
        /// message.
        /// </summary>
        [HttpGet]
        public async Task<ActionResult<List<Mecanico>>> Get()
        {
            try
            {
                var mecanico = await context.Mecanico.ToListAsync();
                return mecanico;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpGet("{id:int}")]
        public async Task<ActionResult<Mecanico>> Get(int id)
        {
            try
            {
                // The lambda is translated to a SQL WHERE on Equipoid, and no ordering is applied
                // before taking the first match.
                var mecanico = await context.Mecanico.FirstOrDefaultAsync(x => x.Equipoid == id);
                return mecanico;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpPost]
        public async Task<ActionResult> Post(Mecanico mecanico)
        {
            try
            {
                context.Add(mecanico);
                await context.SaveChangesAsync();
                return Ok();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        /// <summary>
        /// The body binds from JSON and id binds from the route; the route id, not the body,
        /// selects the row.
        /// </summary>
        [HttpPut("{id:int}")]
        public async Task<ActionResult> Put(Mecanico mecanico, int id)
        {
            var mec = await context.Mecanico.FirstOrDefaultAsync(u => u.Equipoid == id);
            if (mec == null)
            {
                return NotFound();
            }
            mec.Diario = mecanico.Diario;
            mec.Semanal = mecanico.Semanal;
            mec.Quincenal = mecanico.Quincenal;
            mec.Mensual = mecanico.Mensual;
            mec.Bimestral = mecanico.Bimestral;
            mec.Trimestral = mecanico.Trimestral;
            mec.Cuatrimestral = mecanico.Cuatrimestral;
            mec.Semestral = mecanico.Semestral;
            mec.Anual = mecanico.Anual;
            mec.Bianual = mecanico.Bianual;
            mec.Trianual = mecanico.Trianual;
            mec.Cuatrianual = mecanico.Cuatrianual;
            mec.Otro = mecanico.Otro;
            mec.Equipoid = id;

            // A single SaveChangesAsync writes all modified columns of the row together.
            await context.SaveChangesAsync();
            return Ok();
        }
    }
}
