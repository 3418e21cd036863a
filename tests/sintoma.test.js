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
