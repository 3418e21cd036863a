// Pruebas de la pantalla de Síntomas en chromium, contra el sitio que levanta ./start.sh
const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { chromium } = require('playwright-core');

const sitio = 'http://127.0.0.1:8080/';
let navegador, pagina;
const fallas = [];

before(async () => {
    navegador = await chromium.launch({
        executablePath: '/usr/bin/chromium',
        args: ['--no-sandbox', '--disable-gpu', '--disable-quic', '--no-first-run', '--disable-background-networking',
            '--disable-component-update', '--disable-sync']
    });
    pagina = await navegador.newPage();
    pagina.on('dialog', (d) => { fallas.push('alert: ' + d.message()); d.dismiss(); });
    pagina.on('response', (r) => { if (r.status() >= 400) fallas.push(r.status() + ' ' + r.url()); });
    await pagina.goto(sitio + 'login.aspx');
    await pagina.fill('#txtusuario', 'doctora');
    await pagina.click('#btningresar');
    await pagina.waitForURL('**/privado/sintoma.aspx');
});

after(() => navegador && navegador.close());

test('abre la pantalla con el usuario conectado y las partes del cuerpo', async () => {
    assert.strictEqual(await pagina.textContent('#usuario'), 'doctora');
    await pagina.waitForSelector('#droppartedelcuerpo option:text-is("Cabeza")', { state: 'attached' });
    const partes = await pagina.$$eval('#droppartedelcuerpo option', (o) => o.map((x) => x.textContent));
    assert.deepStrictEqual(partes, ['Seleccione una parte', 'Abdomen', 'Brazos', 'Cabeza', 'Piernas', 'Tórax']);
    assert.deepStrictEqual(fallas, []);
});

// nombres unicos de esta corrida
const marca = Date.now().toString(36);
const tos = 'Tos seca ' + marca, nausea = 'Náusea ' + marca;

async function cierracaja(clase) {
    const texto = await pagina.textContent('.' + clase + ' .BoxContenido');
    await pagina.click('.' + clase + ' .BoxOk');
    return texto;
}

async function guardar(nombre, observaciones, parte, prioridad) {
    await pagina.fill('#txtdescripcion', nombre);
    await pagina.fill('#txtobservaciones', observaciones);
    await pagina.selectOption('#droppartedelcuerpo', { label: parte });
    await pagina.fill('#txtprioridad', prioridad);
    await pagina.click('#btnguardar');
    return cierracaja('BoxInfo');
}

// lo que ofrece el autocompletar de Búsqueda para el texto
async function ofrecidos(texto) {
    await Promise.all([pagina.waitForResponse('**/ConsultaSintoma'), pagina.fill('#txtbusqueda', texto)]);
    await pagina.waitForFunction(() => $.active === 0);
    return pagina.$$eval('.ui-autocomplete li', (l) => l.filter((x) => x.offsetParent).map((x) => x.textContent));
}

async function buscar(texto, nombre) {
    await ofrecidos(texto);
    await pagina.click('.ui-autocomplete :text-is("' + nombre + '")');
    await pagina.click('#btnbuscar');
    await pagina.waitForSelector('#btnactualizar', { state: 'visible' });
}

const formulario = () => pagina.evaluate(() => ({
    nombre: $('#txtdescripcion').val(), observaciones: $('#txtobservaciones').val(),
    parte: $('#droppartedelcuerpo option:selected').text(), prioridad: $('#txtprioridad').val(),
    botones: $('.submit_linkizquierda input:visible').map(function () { return this.value; }).get()
}));

// llama a un metodo de WSSintoma como lo hace la pagina y devuelve msg.d
const servicio = (metodo, datos) => pagina.evaluate(async ([metodo, datos]) => (await $.ajax({ type: 'POST',
    url: '../WSSintoma.asmx/' + metodo, data: JSON.stringify(datos), contentType: 'application/json; charset=utf-8',
    dataType: 'json' })).d, [metodo, datos]);

// cuantos sintomas hay en la base
const total = async () => (await servicio('ConsultaSintoma', { busqueda: '' })).length;

test('Guardar dos síntomas', async () => {
    assert.match(await guardar(tos, 'sin flema', 'Tórax', 'alta'), /guardado/);
    assert.match(await guardar(nausea, 'después de comer', 'Abdomen', 'media'), /guardado/);
    const f = await formulario();
    assert.deepStrictEqual([f.nombre, f.observaciones], ['', '']);
    assert.deepStrictEqual(await ofrecidos(marca), [nausea, tos]);
});

test('Búsqueda y Buscar cargan el síntoma', async () => {
    await buscar('SECA ' + marca, tos);
    assert.deepStrictEqual(await formulario(), { nombre: tos, observaciones: 'sin flema', parte: 'Tórax', prioridad: 'alta',
        botones: ['Actualizar', 'Eliminar', 'Cancelar'] });
});

test('Actualizar cambia el síntoma', async () => {
    await pagina.fill('#txtdescripcion', 'Tos con flema ' + marca);
    await pagina.fill('#txtobservaciones', 'con flema');
    await pagina.selectOption('#droppartedelcuerpo', { label: 'Cabeza' });
    await pagina.fill('#txtprioridad', 'baja');
    await pagina.click('#btnactualizar');
    assert.match(await cierracaja('BoxInfo'), /actualizado/);
    await buscar('flema ' + marca, 'Tos con flema ' + marca);
    assert.deepStrictEqual(await formulario(), { nombre: 'Tos con flema ' + marca, observaciones: 'con flema', parte: 'Cabeza',
        prioridad: 'baja', botones: ['Actualizar', 'Eliminar', 'Cancelar'] });
});

test('Eliminar pide confirmación y borra el síntoma', async () => {
    await buscar(nausea, nausea);
    await pagina.click('#btneliminar');
    await pagina.click('.BoxConfirm .BoxCancelar');
    assert.deepStrictEqual(await ofrecidos(nausea), [nausea]);
    await pagina.click('#btneliminar');
    await pagina.click('.BoxConfirm .BoxOk');
    assert.match(await cierracaja('BoxInfo'), /eliminado/);
    assert.deepStrictEqual(await ofrecidos(nausea), []);
});

test('Cancelar vuelve al ingreso nuevo', async () => {
    await buscar('flema ' + marca, 'Tos con flema ' + marca);
    await pagina.click('#btncancelar');
    assert.deepStrictEqual(await formulario(), { nombre: '', observaciones: '', parte: 'Seleccione una parte', prioridad: '',
        botones: ['Guardar'] });
});

test('Guardar sin NOMBRE muestra error y no guarda', async () => {
    const antes = await total();
    await pagina.fill('#txtobservaciones', 'sin nombre');
    await pagina.selectOption('#droppartedelcuerpo', { label: 'Cabeza' });
    await pagina.click('#btnguardar');
    assert.match(await cierracaja('BoxError'), /descripcion/);
    assert.strictEqual(await total(), antes);
});

test('SintomaGuardar con una parte del cuerpo que no existe responde ERROR y no guarda', async () => {
    const antes = await total();
    const d = await servicio('SintomaGuardar', { descripcion: 'Fiebre', idpartedelcuerpo: '-1', idsubpartedelcuerpo: '0',
        prioridad: '', femenino: 1, masculino: 1, observaciones: 'x' });
    assert.strictEqual(d.length, 1);
    assert.match(d[0].mensaje, /^ERROR/);
    assert.strictEqual(await total(), antes);
});
