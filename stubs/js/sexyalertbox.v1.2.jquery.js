/* Stand-in for the SexyAlertBox 1.2 plugin, which no registry serves: Sexy.error, Sexy.info and Sexy.confirm
   show the html in a modal box with OK; confirm adds Cancelar and calls onComplete with true or false. */
var Sexy = (function ($) {
    function muestra(clase, html, cancelar, alcerrar) {
        var fondo = $('<div class="BoxOverlay"></div>').appendTo('body');
        var caja = $('<div class="BoxAlert ' + clase + '"><div class="BoxContenido"></div><div class="BoxBotones"></div></div>').appendTo('body');
        caja.find('.BoxContenido').html(html);
        function cierra(valor) {
            fondo.remove();
            caja.remove();
            if (alcerrar) alcerrar(valor);
        }
        $('<input type="button" class="BoxOk" value="OK"/>').click(function () { cierra(true); }).appendTo(caja.find('.BoxBotones'));
        if (cancelar)
            $('<input type="button" class="BoxCancelar" value="Cancelar"/>').click(function () { cierra(false); }).appendTo(caja.find('.BoxBotones'));
    }
    return {
        error: function (html) { muestra('BoxError', html); },
        info: function (html) { muestra('BoxInfo', html); },
        confirm: function (html, opciones) { muestra('BoxConfirm', html, true, opciones && opciones.onComplete); }
    };
})(jQuery);
