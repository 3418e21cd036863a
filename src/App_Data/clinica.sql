-- Esquema de la base clinica y partes del cuerpo iniciales
CREATE TABLE partedelcuerpo (
    idpartedelcuerpo serial PRIMARY KEY,
    nombre varchar(100) NOT NULL
);

INSERT INTO partedelcuerpo (nombre) VALUES ('Cabeza'), ('Tórax'), ('Abdomen'), ('Brazos'), ('Piernas');
