/*
 * Provides list, lookup, insert and update endpoints for the Otros table at api/otros. Lookups in
 * both GET by id and PUT select by Equipoid, so the route id means an equipment id. The update
 * copies thirteen schedule fields and sets Equipoid to the route value before saving.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using SeldaLin.Entidades;

namespace SeldaLin.Controllers
{
    [ApiController]
    [Route("api/otros")]
    public class OtrosController:ControllerBase
    {
        private readonly ApplicationDbContext context;

        public OtrosController(ApplicationDbContext context)
        {
            this.context = context;
        }
        /// <summary>
        /// Returns the full table; an empty table yields an empty list, not an error.
        /// </summary>
        [HttpGet]
        public async Task<ActionResult<List<Otros>>> Get()
        {
            try
            {
                var otros = await context.Otros.ToListAsync();
                return otros;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpGet("{id:int}")]
        public async Task<ActionResult<Otros>> Get(int id)
        {
            try
            {
                var otros = await context.Otros.FirstOrDefaultAsync(x => x.Equipoid == id);
                return otros;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpPost]
        public async Task<ActionResult> Post(Otros otros)
        {
            try
            {
                // The body is added as-is, so whatever Equipoid it carries decides which equipment
                // the new row belongs to. Nothing here checks for an existing row with that
                // Equipoid.
                context.Add(otros);
                await context.SaveChangesAsync();
                return Ok();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpPut("{id:int}")]
        public async Task<ActionResult> Put(Otros otros, int id)
        {
            // A null result means no row has this Equipoid, and the action stops with 404 before
            // saving anything.
            var ots = await context.Otros.FirstOrDefaultAsync(u => u.Equipoid == id);
            if (ots == null)
            {
                return NotFound();
            }
            ots.Diario = otros.Diario;
            ots.Semanal = otros.Semanal;
            ots.Quincenal = otros.Quincenal;
            ots.Mensual = otros.Mensual;
            ots.Bimestral = otros.Bimestral;
            ots.Trimestral = otros.Trimestral;
            ots.Cuatrimestral = otros.Cuatrimestral;
            ots.Semestral = otros.Semestral;
            ots.Anual = otros.Anual;
            ots.Bianual = otros.Bianual;
            ots.Trianual = otros.Trianual;
            ots.Cuatrianual = otros.Cuatrianual;
            // Properties beyond these thirteen keep their stored values.
            ots.Otro = otros.Otro;
            ots.Equipoid = id;

            await context.SaveChangesAsync();
            return Ok();
        }
    }
}
