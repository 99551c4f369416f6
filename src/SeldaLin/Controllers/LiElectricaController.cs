/*
 * Serves the LiElectrica records under the route api/lielectricc with four operations: list, look
 * up by Equipoid, create, and update. Reads and inserts catch any exception and answer 400 with
 * its message. The update action first finds the tracked row, then copies thirteen schedule fields
 * from the request body onto it and saves.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using SeldaLin.Entidades;

namespace SeldaLin.Controllers
{
    /// <summary>
    /// [ApiController] makes a complex parameter such as the LiElectrica in Post bind from the JSON
    /// body. It also returns 400 automatically when model validation fails, before the action runs.
    /// </summary>
    [ApiController]
    [Route("api/lielectricc")]
    public class LiElectricaController:ControllerBase
    {
        private readonly ApplicationDbContext context;

        public LiElectricaController(ApplicationDbContext context)
        {
            this.context = context;
        }
        [HttpGet]
        public async Task<ActionResult<List<LiElectrica>>> Get()
        {
            try
            {
                var liElectrica = await context.LiElectrica.ToListAsync();
                return liElectrica;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        /// <summary>
        /// The :int constraint means a non-numeric segment doesn't match this route, so such a
        /// request never reaches this action.
        /// </summary>
        [HttpGet("{id:int}")]
        public async Task<ActionResult<LiElectrica>> Get(int id)
        {
            try
            {
                var liElectrica = await context.LiElectrica.FirstOrDefaultAsync(x => x.Equipoid == id);
                return liElectrica;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpPost]
        public async Task<ActionResult> Post(LiElectrica liElectrica)
        {
            try
            {
                // Add only marks the entity as Added; nothing reaches the database until
                // SaveChangesAsync. Failures there, such as a constraint violation, land in the
                // catch below.
                context.Add(liElectrica);
                await context.SaveChangesAsync();
                return Ok();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpPut("{id:int}")]
        public async Task<ActionResult> Put(LiElectrica liElectrica, int id)
        {
            var lielectrica = await context.LiElectrica.FirstOrDefaultAsync(u => u.Equipoid == id);
            if (lielectrica == null)
            {
                return NotFound();
            }
            lielectrica.Diario = liElectrica.Diario;
            lielectrica.Semanal = liElectrica.Semanal;
            lielectrica.Quincenal = liElectrica.Quincenal;
            lielectrica.Mensual = liElectrica.Mensual;
            lielectrica.Bimestral = liElectrica.Bimestral;
            lielectrica.Trimestral = liElectrica.Trimestral;
            lielectrica.Cuatrimestral = liElectrica.Cuatrimestral;
            lielectrica.Semestral = liElectrica.Semestral;
            lielectrica.Anual = liElectrica.Anual;
            lielectrica.Bianual = liElectrica.Bianual;
            lielectrica.Trianual = liElectrica.Trianual;
            lielectrica.Cuatrianual = liElectrica.Cuatrianual;
            lielectrica.Otro = liElectrica.Otro;
            // Only these thirteen properties and Equipoid change; any other property sent in the
            // body, including a key, is ignored.
            lielectrica.Equipoid = id;

            await context.SaveChangesAsync();
            return Ok();
        }
    }
}
